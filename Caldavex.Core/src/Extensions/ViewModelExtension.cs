/*
 * Wraps an API call made from a view model. It shows a loading indicator, retries through
 * PollyWrapper, and handles errors the same way each time. Exceptions already marked Handled are
 * swallowed, and other failures are either reported or replaced by a default result. ChangeLocale
 * switches the culture and then raises a change notice so bound texts reload.
 */
using System;
using System.Globalization;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Caldavex.Core.Exceptions;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross;

namespace Caldavex.Core.Extensions
{
  public static class ViewModelExtension
  {
    public static async Task SendApiCommand(this IBaseViewModel viewModel,
                                            Func<ApiMethodContext, Task> apiMethod,
                                            ApiMethodContext context = null,
                                            bool showLoading = true,
                                            int retryCount = 3)
    {
      try
      {
        if (showLoading)
          viewModel.ShowLoading();

        // The delegate ignores Polly's own context and passes the caller's context, which may be
        // null, on to apiMethod.
        await PollyWrapper.Execute(c => apiMethod(context), context, retryCount);
      }
      catch (ApiBusinessResponseException e) when (e.Handled)
      {
        // Ignore
      }
      catch (ApiFatalResponseException m) when (m.Handled)
      {
        // Ignore
      }
      catch (OperationCanceledException)
      {
        // Cancellation, including TaskCanceledException, is reported as a lost internet
        // connection.
        viewModel.ReportError(new NoInternetConnectionException());
      }
      catch (Exception e)
      {
        viewModel.ReportError(e);
      }
      finally
      {
        // HideLoading runs here even when showLoading was false.
        viewModel.HideLoading();
      }
    }

    public static async Task<TResult> SendApiCommand<TResult>(this IBaseViewModel viewModel,
                                                               Func<ApiMethodContext, Task<TResult>> apiMethod,
                                                               ApiMethodContext context = null,
                                                               TResult defaultResult = default,
                                                               bool showLoading = true,
                                                               int retryCount = 3,
                                                               bool showErrorAlert = true)
    {
      try
      {
        if (showLoading)
          viewModel.ShowLoading();

        var result = await PollyWrapper.Execute(c => apiMethod(context), context, retryCount);

        return result;
      }
      catch (ApiBusinessResponseException e) when (e.Handled)
      {
        return defaultResult;
      }
      catch (ApiFatalResponseException m) when (m.Handled)
      {
        return defaultResult;
      }
      catch (OperationCanceledException)
      {
        // In this overload cancellation returns the default result without reporting anything.
        return defaultResult;
      }
      catch (Exception e)
      {
        // With showErrorAlert set to false, the error is dropped and the caller gets only
        // defaultResult.
        if (showErrorAlert)
          viewModel.ReportError(e);

        return defaultResult;
      }
      finally
      {
        // The indicator is hidden only if this call showed it.
        if (showLoading)
          viewModel.HideLoading();
      }
    }
        public static async Task ChangeLocale<TViewModel>(this TViewModel viewModel, CultureInfo culture) 
            where TViewModel : MvvmCross.ViewModels.IMvxViewModel, MvvmCross.ViewModels.IMvxNotifyPropertyChanged, MvvmCross.Localization.IMvxLocalizedTextSourceOwner
        {
            // The culture change is awaited before the notice is raised, so the texts are read
            // again under the new culture.
            await Mvx.IoCProvider.Resolve<ILocalizationProvider>().ChangeCulture(culture);
            viewModel.RaisePropertyChanged(() => viewModel.LocalizedTextSource);
        }
    }
}
