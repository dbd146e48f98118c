using System;
using MvvmCross.ViewModels;

namespace Caldavex.Core.ViewModels.Interfaces
{
    // A screen's view model: shows loading and errors.
    public interface IBaseViewModel : IMvxViewModel
    {
        string Title { get; }

        void ShowLoading();

        void HideLoading();

        void ReportError(Exception ex);
    }

    public interface IBaseViewModel<TParameter> : IBaseViewModel, IMvxViewModel<TParameter> where TParameter : class
    {
    }

    public interface IBaseViewModel<TParameter, TResult> : IBaseViewModel<TParameter>, IMvxViewModel<TParameter, TResult>
        where TParameter : class where TResult : class
    {
    }

    public interface IBaseViewModelResult<TResult> : IBaseViewModel, IMvxViewModelResult<TResult> where TResult : class
    {
    }
}
