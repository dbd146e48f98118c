using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Caldavex.Core;
using Caldavex.Core.Extensions;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Module.Notifications.ViewModels;
using Caldavex.Module.PurchaseHistory.ViewModels;
using Caldavex.Module.ResetPassword.ViewModels;
using Caldavex.Module.SignIn.ViewModels;
using Caldavex.Module.SignUp.ViewModels;
using Caldavex.Module.SupportService.ViewModels;
using Lormenix.Tests.AppStart;
using Lormenix.Tests.Core;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using Xunit;

namespace Lormenix.Tests.Jobs
{
    // What a user does, through the app as CoreApp joins it, against the back end's stand-in at the config's address.
    [Collection(CoreMvx.Name)]
    public class JobTests
    {
        private static readonly TimeSpan Patience = TimeSpan.FromSeconds(60);

        [Fact]
        public async Task SignUp_FromPhoneToFinish_GivesASignedInUserWithACard()
        {
            using var job = await Job.Start();
            await job.Go("SignUpViewModel");
            var phone = await job.Shown<SignUpViewModel>();
            (phone.InputData.Value, phone.AcceptOffer, phone.AcceptPrivacy) = ("9990000003", true, true);
            var submit = Run(phone.SubmitCommand);
            var confirm = await job.Shown<SignUpConfirmCodeViewModel>();
            confirm.ConfirmCode = job.Server.Sent["79990000003"]; // the last digit submits it
            await submit;
            var password = await job.Shown<SignUpNewPasswordViewModel>();
            (password.NewPasswordText, password.ConfirmPasswordText) = ("Passw0rd3", "Passw0rd3");
            await Run(password.SubmitCommand);
            var questions = await job.Shown<SignUpQuestionaryViewModel>();
            await Until(questions, () => questions.Items != null);
            var answers = questions.Items.SelectMany(s => s.QuestionElements).ToDictionary(q => q.Entity.LogicalName);
            (answers["FirstName"].Value, answers["BirthDate"].Value) = ("Ivan", "1995-02-03");
            await Run(questions.SaveCommand);
            var card = await job.Shown<SignUpAssignCardViewModel>();
            card.InputData.Value = "7000000000000101";
            await Run(card.SubmitCommand);

            var user = Mvx.IoCProvider.Resolve<ICurrentUserContext>().CurrentUser;
            Assert.False(Mvx.IoCProvider.Resolve<IUserProvider>().IsAnonym);
            Assert.Equal(("Ivan", "7000000000000101"), (user.FirstName, Assert.Single(user.Cards).Number));
            Assert.Contains(UserDialogs.Shown, d => d.Kind == "Alert" && d.Title == Localize.GetText("SignUpViewModel.Success.Title"));
        }

        [Fact]
        public async Task SignIn_AWrongPasswordShowsTheServersMessage_TheRightOneLoadsTheUserAndBalances()
        {
            using var job = await Job.Start();
            var signIn = await SignInScreen(job);
            (signIn.InputData.Value, signIn.Password) = ("9990000001", "Passw0rd0");
            await Run(signIn.SubmitCommand);

            Assert.Contains(UserDialogs.Shown, d => d.Kind == "Alert" && d.Message == "Incorrect login or password");
            Assert.True(Mvx.IoCProvider.Resolve<IUserProvider>().IsAnonym);

            signIn.Password = "Passw0rd1";
            await Run(signIn.SubmitCommand);
            var user = Mvx.IoCProvider.Resolve<ICurrentUserContext>().CurrentUser;

            Assert.Equal(("Anna", false), (user.FirstName, Mvx.IoCProvider.Resolve<IUserProvider>().IsAnonym));
            Assert.Equal((1250.0, 1250.0), (user.BalanceShortInfo.Balance.Amount, Assert.Single(user.DetailedBalance.Items).Amount));
            await job.Closed(signIn);
        }

        [Fact]
        public async Task SignIn_TwoFactor_AWrongCodeShowsTheServersMessage_TheSentCodeSignsInAndCloses()
        {
            using var job = await Job.Start();
            var signIn = await SignInScreen(job);
            (signIn.InputData.Value, signIn.Password) = ("9990000002", "Passw0rd2");
            await Run(signIn.SubmitCommand);
            var confirm = await job.Shown<SignInConfirmCodeViewModel>();
            var dialogs = UserDialogs.Shown.Count;
            confirm.ConfirmCode = "000";
            await Run(confirm.SubmitCommand);

            Assert.Contains(UserDialogs.Shown.Skip(dialogs), d => d.Kind == "Alert" && d.Message == "Incorrect confirmation code");
            Assert.Equal(new IMvxViewModel[] { signIn, confirm }, job.Screens);

            confirm.ConfirmCode = job.Server.Sent["79990000002"]; // the last digit submits it
            await job.Closed(confirm);

            Assert.Same(signIn, Assert.Single(job.Screens));
            Assert.False(Mvx.IoCProvider.Resolve<IUserProvider>().IsAnonym);
            Assert.Equal("Boris", Mvx.IoCProvider.Resolve<ICurrentUserContext>().CurrentUser.FirstName);
        }

        [Fact]
        public async Task ResetPassword_ByTheSentCode_SignsInAndTheNewPasswordIsTheOneThatWorks()
        {
            using var job = await Job.Start();
            await job.Go("ResetPasswordForPhoneViewModel");
            var search = await job.Shown<RPSearchPhoneAccountViewModel>();
            search.InputData.Value = "9990000001";
            await Run(search.SearchCommand);
            var reset = await job.Shown<RPCodeConfirmAndSetNewPasswordViewModel>();
            (reset.ConfirmCode, reset.NewPasswordText, reset.ConfirmPasswordText) = (job.Server.Sent["79990000001"], "N3wPassword", "N3wPassword");
            await Run(reset.SubmitCommand);

            var users = Mvx.IoCProvider.Resolve<IUserProvider>();
            Assert.Equal("Anna", Mvx.IoCProvider.Resolve<ICurrentUserContext>().CurrentUser.FirstName);
            Assert.False((await users.Login("79990000001", "Passw0rd1")).IsSuccess);
            Assert.True((await users.Login("79990000001", "N3wPassword")).IsSuccess);
        }

        [Fact]
        public async Task PurchaseHistory_WithADateFilter_ShowsOnlyThePurchasesInThatRange()
        {
            using var job = await Job.Start();
            Assert.True((await Mvx.IoCProvider.Resolve<IUserProvider>().Login("79990000001", "Passw0rd1")).IsSuccess);
            await Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<PurchaseHistoryViewModel>();
            var history = await job.Shown<PurchaseHistoryViewModel>();

            await Until(history, () => history.Items != null);
            // Each date picked reloads the list.
            history.FilterFrom = new DateTime(2025, 3, 1);
            await Until(history, () => !history.IsRefreshing);
            history.FilterTo = new DateTime(2025, 4, 30);
            await Until(history, () => !history.IsRefreshing);

            Assert.Equal(new[] { new DateTime(2025, 4, 2), new DateTime(2025, 3, 14) }, history.Items.Select(i => i.Entity.DateTime.Value.Date));
        }

        [Fact]
        public async Task SupportChat_AMessageIsSentAndReadBack()
        {
            using var job = await Job.Start();
            await job.Go("IntroSupportServiceViewModel");
            var intro = await job.Shown<IntroSupportServiceViewModel>();
            await Run(intro.ToChatCommand);
            var chat = await job.Shown<ChatSupportServiceViewModel>();
            await Until(chat, () => chat.Items != null);
            chat.Message = "Where is my card?";
            await Run(chat.SendMessageCommand);

            Assert.True(Assert.Single(chat.Items).Sent);

            await Run(intro.ToChatCommand);
            var again = await job.Shown<ChatSupportServiceViewModel>();
            await Until(again, () => again.Items != null);

            Assert.NotSame(chat, again);
            Assert.Equal(new[] { (true, "Where is my card?") }, again.Items.Select(m => (m.IsUserMessage, m.Message)));
        }

        [Fact]
        public async Task Notification_OpenedByItsPushRouteIsMarkedRead_DeleteRemovesItAndCloses()
        {
            using var job = await Job.Start();
            Assert.True((await Mvx.IoCProvider.Resolve<IUserProvider>().Login("79990000001", "Passw0rd1")).IsSuccess);
            var notifications = Mvx.IoCProvider.Resolve<INotificationsProvider>();
            var all = () => notifications.GetActualData(new PageRequest { Count = 10 });
            var unread = (await all()).First(n => n.IsReaded != true);
            await Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate(new PushNotificationHint(unread.Id.Value).GetNavigationScheme());
            var details = await job.Shown<NotificationDetailsViewModel>();

            Assert.Equal((unread.Title, true), (details.Title, details.Notification.IsReaded == true));
            Assert.True((await all()).Single(n => n.Id == unread.Id).IsReaded);

            await Run(details.DeleteCommand);

            Assert.DoesNotContain(await all(), n => n.Id == unread.Id);
            Assert.Empty(job.Screens);
        }

        // The sign-in screen once the phone formats it loads in the background after Initialize are in: the field then takes the first one.
        private static async Task<SignInViewModel> SignInScreen(Job job)
        {
            await job.Go("SignInViewModel");
            var signIn = await job.Shown<SignInViewModel>();
            var formats = typeof(SignInViewModel).GetProperty("InputDatas", BindingFlags.NonPublic | BindingFlags.Instance);
            await Until(signIn, () => signIn.InputData == (formats.GetValue(signIn) as IList<PhoneInputData>)?.FirstOrDefault());
            return signIn;
        }

        private static Task Run(IMvxCommand command) => ((IMvxAsyncCommand)command).ExecuteAsync().WaitAsync(Patience);

        // The app's presenter, telling when the screens change.
        private sealed class Top : IMvxViewPresenter
        {
            private readonly ShownScreens _screens;
            private event Action Changed;

            public Top(ShownScreens screens) => _screens = screens;

            public Task Until(Func<bool> condition) => Wait(h => Changed += h, h => Changed -= h, condition);

            public async Task<bool> Show(MvxViewModelRequest request) => Done(await _screens.Show(request));

            public async Task<bool> Close(IMvxViewModel viewModel) => Done(await _screens.Close(viewModel));

            public Task<bool> ChangePresentation(MvxPresentationHint hint) => _screens.ChangePresentation(hint);

            public void AddPresentationHintHandler<THint>(Func<THint, Task<bool>> action) where THint : MvxPresentationHint => _screens.AddPresentationHintHandler(action);

            private bool Done(bool result)
            {
                Changed?.Invoke();
                return result;
            }
        }

        private static Task Until(INotifyPropertyChanged viewModel, Func<bool> condition)
        {
            PropertyChangedEventHandler relay = null;
            return Wait(h => viewModel.PropertyChanged += relay = (s, e) => h(), h => viewModel.PropertyChanged -= relay, condition);
        }

        // Completes when the condition holds, checked at once and on each change.
        private static async Task Wait(Action<Action> subscribe, Action<Action> unsubscribe, Func<bool> condition)
        {
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Action check = () => { if (condition()) done.TrySetResult(true); };
            subscribe(check);
            try
            {
                check();
                await done.Task.WaitAsync(Patience);
            }
            finally
            {
                unsubscribe(check);
            }
        }

        // The back end at the config's address and a fresh install of the app, its guest session set up.
        private sealed class Job : IDisposable
        {
            private WebApplication _server;
            private AppHost _host;
            private Top _top;

            public StubServer.State Server => _server.Services.GetRequiredService<StubServer.State>();

            public ShownScreens Screens => _host.Screens;

            public static async Task<Job> Start()
            {
                AppHost.Launch(AppHost.NewInstall()).Dispose();
                var job = new Job { _server = StubServer.Server.Start(Mvx.IoCProvider.Resolve<IAppSettings>().Environment.CaldavexEndpoint.AppUrl) };
                job._host = AppHost.Launch(AppHost.NewInstall());
                UserDialogs.Shown.Clear();
                Mvx.IoCProvider.RegisterSingleton<IMvxViewPresenter>(job._top = new Top(job._host.Screens));
                await new CancellationTokenSource(Patience).Token.WaitAnyUserAsync();
                return job;
            }

            public Task<bool> Go(string key) => Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate("viewModel://navigate/" + key);

            // The screen on top once it is a T (waiting for the presenter to show it), after it has initialized.
            public async Task<T> Shown<T>() where T : IMvxViewModel
            {
                await _top.Until(() => _host.Screens.LastOrDefault() is T);
                var shown = (T)_host.Screens.Last();
                await shown.InitializeTask.WaitAsync(Patience);
                return shown;
            }

            public Task Closed(IMvxViewModel viewModel) => _top.Until(() => !_host.Screens.Contains(viewModel));

            public void Dispose()
            {
                _host?.Dispose();
                (_server as IDisposable)?.Dispose();
            }
        }
    }
}
