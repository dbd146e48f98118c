/*
 * Drives the confirmation-code step of deleting a profile. Prepare takes the reason, contact text
 * and expected code length from navigation, and ViewCreated builds a CodeConfirmTimer wired to two
 * commands that refresh the resend button's title and availability. Submitting, whether by command
 * or by typing a code of the expected length, checks that the code is not empty, asks the user to
 * confirm, and calls the deregistration API. When that call returns a result, the user is logged
 * out and the app returns to its main presentation. Timer stays null until ViewCreated, so the
 * resend command and RepeatConfirmCodeButtonAvailable depend on that order.
 */
using System.Threading.Tasks;
using Acr.UserDialogs;
using Caldavex.Core.Implements;
using Caldavex.Core;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Navigation.Results;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.Module.Profile.Navigation;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using Caldavex.Core.Extensions;
using MvvmCross;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Deregistration
{
	public class ProfileDeregistrationConfirmCodeViewModel :
		BaseViewModel<ProfileDeregistrationConfirmCodeNavParams, ConfirmCodeResult>,
		IProfileDeregistrationConfirmCodeViewModel
	{
		private string _confirmCode;
		private string _contactText;
		private string _maxCodeLength;
		/// <summary>
		/// Created lazily and cached, so the timer and the bindings share one command instance.
		/// </summary>
		private IMvxCommand _buttonTitleChangedCommand = null;
		private IMvxCommand _buttonAvailableCommand = null;
		private string _repeatConfirmCodeButtonTitle;

		/// <summary>
		/// Each read creates a new command instance.
		/// </summary>
		public IMvxCommand SubmitCommand => new MvxAsyncCommand(DoSubmitCommand);
		/// <summary>
		/// Reuses the base CancelCommand, so "wrong contact" just leaves the screen.
		/// </summary>
		public IMvxCommand WrongContactCommand => CancelCommand;
		public IMvxCommand RepeatConfirmCodeCommand => new MvxAsyncCommand(DoRepeatConfirmCodeCommand);

		public IMvxCommand ButtonTitleChangedCommand => _buttonTitleChangedCommand ?? (_buttonTitleChangedCommand = new MvxAsyncCommand(() =>
		{
			RepeatConfirmCodeButtonTitle = Timer.ButtonTitle;
			return Task.FromResult(true);
		}));

		public IMvxCommand ButtonAvailableCommand => _buttonAvailableCommand ?? (_buttonAvailableCommand = new MvxAsyncCommand(() => RaisePropertyChanged(() => RepeatConfirmCodeButtonAvailable)));

		public override string Title => this["ProfileDeregistrationConfirmCodeViewModel.Title"];
		public string ConfirmCode
		{
			// Never returns null, so the setter can read Length safely.
			get => _confirmCode ?? string.Empty;
			set
			{
				SetProperty(ref _confirmCode, value);
				// MaxCodeLength is text, so the length is compared as a string: with CodeLength
				// "6", typing the sixth character submits. A null MaxCodeLength never matches. The
				// call is not awaited.
				if (ConfirmCode.Length.ToString() == MaxCodeLength)
					DoSubmitCommand();
			}
		}
		public string ContactText { get => _contactText; set => SetProperty(ref _contactText, value); }
		public string MaxCodeLength { get => _maxCodeLength; internal set => SetProperty(ref _maxCodeLength, value); }
		public string RepeatConfirmCodeButtonTitle { get => _repeatConfirmCodeButtonTitle; set => SetProperty(ref _repeatConfirmCodeButtonTitle, value); }

		public CodeConfirmTimer Timer { get; set; } = null;
		/// <summary>
		/// Reads Timer, so it only has a value after ViewCreated has created the timer.
		/// </summary>
		public bool RepeatConfirmCodeButtonAvailable => Timer.TimeIsOver;
		public string Reason { get; set; }

		protected IUserInformProvider UserInformProvider { get; }

		public ProfileDeregistrationConfirmCodeViewModel(IUserInformProvider userInformProvider)
		{
			UserInformProvider = userInformProvider;
		}

		protected virtual async Task DoSubmitCommand()
		{
			await this.SendApiCommand(async (context) =>
			{
				// Throws when the code is empty, which stops the flow before the dialog appears.
				this.ValidateDataAndThrow<NotEmptyTextValidator>(ConfirmCode);

				ConfirmConfig confirmConfig = new ConfirmConfig
				{
					Title = Localize.GetText("Delete.Dialog.Title"),
					Message = Localize.GetText("Delete.Dialog.Message"),
					OkText = Localize.GetText("Delete.Dialog.Ok"),
					CancelText = Localize.GetText("Delete.Dialog.Cancel")
				};
				// If the user cancels, nothing is sent.
				if (!await UserDialogs.ConfirmAsync(confirmConfig))
					return;

				// Reason is the one stored by Prepare.
				var userDeregResult = await UserInformProvider.UserDeregistrationConfirm(Reason, ConfirmCode, (ApiMethodContext)context);

				if (userDeregResult.HasResult)
				{
					// Logout and navigation happen only when an IUserProvider is registered.
					// Otherwise a successful result leaves the screen as it is.
					if (Mvx.IoCProvider.TryResolve<IUserProvider>(out var userProvider))
					{
						await userProvider.Logout(true, false);
						await NavigationService.ChangePresentation(new ToMainPresentationHint());
					}
				}
			});
		}

		protected virtual async Task DoRepeatConfirmCodeCommand()
		{
			await this.SendApiCommand(async (context) =>
			{
				await UserInformProvider.UserDeregistrationSendConfirmCode(null);
			});

			// Runs after the resend request has finished, so the countdown starts again from that
			// point.
			await Timer.Restart();
		}

		public override void Prepare(ProfileDeregistrationConfirmCodeNavParams parameter)
		{
			Reason = parameter.Reason;
			ContactText = parameter.Contact;
			// CodeLength is kept as a string for the comparison in the ConfirmCode setter.
			MaxCodeLength = parameter.CodeLength;
		}

		public void Prepare(ConfirmCodeNavParams parameter)
		{ }

		public override async void ViewCreated()
		{
			base.ViewCreated();
			// Builds the timer here rather than in the constructor and hands it the cached command
			// instances.
			Timer = new CodeConfirmTimer(ButtonTitleChangedCommand, ButtonAvailableCommand);
			await Timer.Start();
		}
	}
}
