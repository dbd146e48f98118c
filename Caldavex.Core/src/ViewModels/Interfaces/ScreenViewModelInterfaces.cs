using System;
using System.Collections.Generic;
using System.Windows.Input;
using Caldavex.Core.Enums;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.ViewModels.Elements.Questions;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Caldavex.Core.ViewModels.Interfaces
{
    // A screen that can be left with its cancel command.
    public interface ICancelViewModel
    {
        IMvxCommand CancelCommand { get; }
    }

    // A screen whose content is reloaded by pull to refresh.
    public interface IRefreshableViewModel
    {
        ICommand RefreshCommand { get; }

        bool IsRefreshing { get; }
    }

    public interface IBaseMenuViewModel : IBaseViewModel
    {
    }

    public interface IBasePageCollectionViewModel<TItem> : IBaseCollectionViewModel<TItem>
    {
        int? TotalCount { get; }
    }

    public interface IBaseQuestionaryViewModel : IBaseCollectionViewModel<QuestionSectionCellElement>
    {
        IMvxCommand SaveCommand { get; }
    }

    public interface IBaseReadFileViewModel : IBaseViewModel
    {
        FileFormat FileFormat { get; }

        string FileContent { get; }
    }

    public interface IBaseTabsHostViewModel : IBaseViewModel
    {
        IList<MvxViewModelRequest> TabRequests { get; }

        void ShowTabs();

        void OnTabRequestSelected(Type viewModelType);

        string GetTitleByTabRequest(Type viewModelType);
    }

    public interface IBaseWebViewModel : IBaseViewModel
    {
        Uri ContentUri { get; }

        IDictionary<string, string> AdditionalHeaders { get; }

        bool ShouldOverrideUrlLoading(string uri, Action<string, IDictionary<string, string>> loadRequestAction);
    }

    public interface INewPasswordViewModel : IBaseViewModel
    {
        System.Collections.IList Items { get; }
    }

    public interface INewPasswordViewModel<TParameter, TResult> : INewPasswordViewModel, IBaseViewModel<TParameter, TResult>
        where TParameter : class where TResult : class
    {
    }

    public interface ISocialViewModel : IBaseViewModel<SocialNavigationParams, OAuthToken>, ICancelViewModel
    {
        Uri AuthUri { get; }

        IMvxCommand HideProgress { get; set; }

        IMvxCommand ShowProgress { get; set; }

        OAuthSettingsViewModel SocialSettings { get; }

        bool ShouldOverrideUrlLoading(string uri);
    }
}
