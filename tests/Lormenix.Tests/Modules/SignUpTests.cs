using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Caldavex.Core;
using Caldavex.Core.Models;
using Caldavex.Module.SignUp.Providers;
using Caldavex.Module.SignUp.ViewModels;
using Caldavex.PublicApi.SDK;
using Lormenix.Tests.Core;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.Navigation.EventArguments;
using MvvmCross.ViewModels;
using Xunit;

namespace Lormenix.Tests.Modules
{
    [Collection(CoreMvx.Name)]
    public class SignUpTests
    {
        [Fact]
        public async Task EachRegistrationStep_OpensTheScreenThatTakesIt()
        {
            CoreMvx.Reset();
            var loader = new TypeLoader();
            Mvx.IoCProvider.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService(loader, Mvx.IoCProvider));
            new App().Initialize();
            var provider = new SignUpProvider();

            foreach (var step in new[] { UserActionType.ActionConfirmPhone, UserActionType.ScenarioOptInInformPush, UserActionType.ScenarioAcceptSubscription,
                         UserActionType.ActionCreatePassword, UserActionType.CheckQuestionnaire, UserActionType.ActionAssignCard })
                Assert.False(await provider.TryShowNextRegistrationAction(new RegistrationActionModel(step)));

            Assert.Equal(new[] { typeof(SignUpViewModel), typeof(SignUpViewModel), typeof(SignUpViewModel),
                typeof(SignUpNewPasswordViewModel), typeof(SignUpQuestionaryViewModel), typeof(SignUpAssignCardViewModel) }, loader.Loaded);
        }

        // Keeps the type of each screen asked for instead of building it.
        private class TypeLoader : IMvxViewModelLoader
        {
            public List<Type> Loaded { get; } = new List<Type>();

            public IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null) => Load(request);

            public IMvxViewModel LoadViewModel<TParameter>(MvxViewModelRequest request, TParameter param, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null) => Load(request);

            public IMvxViewModel ReloadViewModel(IMvxViewModel viewModel, MvxViewModelRequest request, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null) => viewModel;

            private IMvxViewModel Load(MvxViewModelRequest request)
            {
                Loaded.Add(request.ViewModelType);
                return null;
            }
        }
    }
}
