/*
 * Turns a sign-up navigation URL into a view-model request. It resolves ISignUpProvider from the
 * MvvmCross container, reads an optional OAuthToken from the "accessToken" parameter and returns
 * the request built by StartRegistration. Any exception is reported through App.SendException and
 * replaced by an ErrorFacadeViewModel request.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Screens;
using Caldavex.Module.SignUp.Providers.Interfaces;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Caldavex.Module.SignUp.Facades
{
    /// <summary>
    /// Фасад для начала проведения регистрации
    /// </summary>
    public class SignUpNavigationFacade : IMvxNavigationFacade
    {
        /// <summary>
        /// Метод построения запроса для перехода на ViewModel
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="currentParameters">Текущие параметры</param>
        /// <returns>Запрос ViewModel</returns>
        public async Task<MvxViewModelRequest> BuildViewModelRequest(string url, IDictionary<string, string> currentParameters)
        {
            try
            {
                // A missing provider throws here, so the catch below returns an error request
                // instead of a null result.
                if (!Mvx.IoCProvider.TryResolve(out ISignUpProvider provider))
                    throw new NullReferenceException("Не найден провайдер для начала проведения регистрации");

                // The token stays null when the parameters are null, lack "accessToken", or no
                // JSON converter is registered; registration then starts without a token.
                var data = currentParameters != null && currentParameters.ContainsKey("accessToken")
                    ? Mvx.IoCProvider.TryResolve(out IMvxJsonConverter jsonConverter) ? jsonConverter.DeserializeObject<OAuthToken>(currentParameters["accessToken"]) : null
                    : null;

                var req = await provider.StartRegistration(data, currentParameters);
                return req;
            }
            catch (Exception ex)
            {
                Caldavex.Core.App.SendException(ex);
                return ErrorFacadeViewModel.CreateRequest(ex, null);
            }
        }
    }
}
