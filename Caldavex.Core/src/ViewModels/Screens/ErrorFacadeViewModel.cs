/*
 * Shows an error as a title and message screen: CreateRequest packs an exception's message and a
 * title into request parameters, and InitFromBundle or FromRequest turns those parameters back
 * into Title and Message.
 */
using System;
using System.Collections.Generic;
using MvvmCross.ViewModels;

namespace Caldavex.Core.ViewModels.Screens
{
    public class ErrorFacadeViewModel : MvxViewModel
    {
        public ErrorFacadeViewModel()
        {
        }

        public string Title { get; private set; }
        public string Message { get; private set; }

        protected override void InitFromBundle(IMvxBundle parameters)
        {
            base.InitFromBundle(parameters);

            // A bundle without data leaves Title and Message null, while a missing key instead
            // yields an empty string.
            if (parameters.Data == null)
                return;

            Message = parameters.Data.ContainsKey("alert_message") ? parameters.Data["alert_message"] : string.Empty;
            Title = parameters.Data.ContainsKey("alert_title") ? parameters.Data["alert_title"] : string.Empty;
        }

        public static ErrorFacadeViewModel FromRequest(MvxViewModelRequest request)
        {
            // An instance request already carries a built view model, so it is returned as is
            // instead of being rebuilt from parameters.
            if (request is MvxViewModelInstanceRequest instanceRequest)
            {
                if (instanceRequest.ViewModelInstance is ErrorFacadeViewModel viewModel)
                    return viewModel;
            }

            var viewModelInstance = new ErrorFacadeViewModel();
            viewModelInstance.InitFromBundle(new MvxBundle(request.ParameterValues));
            return viewModelInstance;
        }

        public static MvxViewModelRequest CreateRequest(Exception ex, string title = null)
        {
            // Falls back to the localized default title when none is passed.
            title = title ?? Localize.GetText("Errors.Title");
            var request = MvxViewModelRequest.GetDefaultRequest(typeof(ErrorFacadeViewModel));
            request.ParameterValues = new Dictionary<string, string>{ { "alert_title", title }, { "alert_message", ex.Message } };
            return request;
        }
    }
}
