/*
 * Questionnaire screen whose success step refreshes the current user's data info, when a helper
 * for it is registered, and then closes itself.
 */
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Module.Profile.ViewModels
{
    public class ProfilePersonalInformViewModel : BaseQuestionaryViewModel, IProfilePersonalInformViewModel
    {
        private readonly IUserProvider userProvider;

        public ProfilePersonalInformViewModel(IQuestionsProvider questionsProvider, IUserProvider userProvider) : base(questionsProvider)
        {
            this.userProvider = userProvider;
        }

        protected IUserProvider UserProvider
        {
            get => userProvider;
        }

        protected override async Task SuccessAction()
        {
            // The helper is optional: without a registration the refresh is skipped but the view
            // still closes. The refresh runs with a default, non-cancellable token.
            if (Mvx.IoCProvider.TryResolve<ICurrentUserDataInfoHelper>(out var userDataInfoHelper))
            {
                await userDataInfoHelper.UpdateDataInfo(default(CancellationToken));
            }

            await this.NavigationService.Close(this);
        }
    }
}
