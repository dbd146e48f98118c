using System.Windows.Input;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.ViewModels.Elements.Questions;
using MvvmCross.Commands;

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
    }

    public interface IBaseTabsHostViewModel : IBaseViewModel
    {
    }

    public interface IBaseWebViewModel : IBaseViewModel
    {
    }

    public interface INewPasswordViewModel : IBaseViewModel
    {
    }

    public interface INewPasswordViewModel<TParameter, TResult> : INewPasswordViewModel, IBaseViewModel<TParameter, TResult>
        where TParameter : class where TResult : class
    {
    }

    public interface ISocialViewModel : IBaseViewModel<SocialNavigationParams, OAuthToken>
    {
    }
}
