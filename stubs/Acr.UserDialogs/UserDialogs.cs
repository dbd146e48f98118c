// Stand-in for Acr.UserDialogs 7.x (not served here): dialogs go to the console and to UserDialogs.Shown, where a host or test answers them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
	public enum MaskType { Black, Clear, Gradient, None }

	public interface IProgressDialog : IDisposable
	{
		void Show();
		void Hide();
	}

	public interface IUserDialogs
	{
		IDisposable Alert(string message, string title = null, string okText = null);
		Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);
		IDisposable Confirm(ConfirmConfig config);
		Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null);
		Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null);
		IDisposable ActionSheet(ActionSheetConfig config);
		IDisposable Toast(string title, TimeSpan? dismissTimer = null);
		IDisposable Toast(ToastConfig cfg);
		void ShowLoading(string title = null, MaskType? maskType = null);
		void HideLoading();
		IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true, MaskType? maskType = null);
	}

	// One dialog as shown. Answer(text) picks the button/option with that text; Answer() or Answer(null) cancels.
	public class ShownDialog : IProgressDialog
	{
		readonly Action<string> onAnswer;
		public string Kind { get; }
		public string Title { get; }
		public string Message { get; }
		public IReadOnlyList<string> Options { get; }
		public bool IsOpen { get; private set; }
		public string Answered { get; private set; }

		internal ShownDialog(string kind, string title, string message, IEnumerable<string> options, Action<string> onAnswer)
		{
			Kind = kind; Title = title; Message = message; Options = options.Where(o => o != null).ToList(); this.onAnswer = onAnswer;
		}

		public void Answer(string option = null)
		{
			if (!IsOpen) return;
			IsOpen = false;
			Answered = option;
			Console.WriteLine($"[{Kind}] answered: {option ?? "(cancel)"}");
			onAnswer?.Invoke(option);
		}

		public void Show()
		{
			if (IsOpen) return;
			IsOpen = true;
			lock (UserDialogs.Shown) UserDialogs.Shown.Add(this);
			Console.WriteLine($"[{Kind}] {string.Join(": ", new[] { Title, Message }.Where(t => t != null))}{(Options.Count == 0 ? "" : " [" + string.Join(" | ", Options) + "]")}");
		}

		// The progress display is one for the app (AndHUD.Shared on Android): hiding any loading dialog dismisses it.
		public void Hide()
		{
			IsOpen = false;
			if (Kind == "Loading")
				lock (UserDialogs.Shown)
					foreach (var dialog in UserDialogs.Shown.Where(d => d.Kind == "Loading"))
						dialog.IsOpen = false;
		}

		public void Dispose() => Hide();
	}

	public static class UserDialogs
	{
		public static IUserDialogs Instance { get; set; } = new ConsoleUserDialogs();
		// Every dialog shown, oldest first; the open ones are still waiting for an answer.
		public static List<ShownDialog> Shown { get; } = new List<ShownDialog>();
		// Answers handed out in turn to the next questions (confirm, action sheet, toast with action): option text, or null to cancel.
		public static Queue<string> Answers { get; } = new Queue<string>();
		// False: an unanswered alert completes and an unanswered question is cancelled at once. True: they stay open until Answer is called.
		public static bool WaitForAnswer { get; set; }
	}

	public class ConsoleUserDialogs : IUserDialogs
	{
		ShownDialog loading;

		static ShownDialog Show(string kind, string title, string message, bool question, Action<string> onAnswer, params string[] options)
		{
			var dialog = new ShownDialog(kind, title, message, options, onAnswer);
			dialog.Show();
			string answer = null;
			var preset = false;
			if (question) lock (UserDialogs.Answers) if (UserDialogs.Answers.Count > 0) { answer = UserDialogs.Answers.Dequeue(); preset = true; }
			if (preset) dialog.Answer(answer);
			else if (!UserDialogs.WaitForAnswer) dialog.Answer(question ? null : options.FirstOrDefault());
			return dialog;
		}

		static Task<T> Await<T>(TaskCompletionSource<T> tcs, CancellationToken? cancelToken)
		{
			cancelToken?.Register(() => tcs.TrySetCanceled());
			return tcs.Task;
		}

		public IDisposable Alert(string message, string title = null, string okText = null)
			=> Show("Alert", title, message, false, null, okText ?? AlertConfig.DefaultOkText);

		public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
		{
			var tcs = new TaskCompletionSource<bool>();
			Show("Alert", title, message, false, _ => tcs.TrySetResult(true), okText ?? AlertConfig.DefaultOkText);
			return Await(tcs, cancelToken);
		}

		static ShownDialog Ask(ConfirmConfig config, Action<bool> onAction)
			=> Show("Confirm", config.Title, config.Message, true, a => onAction?.Invoke(a != null && a == config.OkText), config.OkText, config.CancelText);

		public IDisposable Confirm(ConfirmConfig config) => Ask(config, config.OnAction);

		public Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null)
		{
			var tcs = new TaskCompletionSource<bool>();
			Ask(config, ok => { config.OnAction?.Invoke(ok); tcs.TrySetResult(ok); });
			return Await(tcs, cancelToken);
		}

		public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null)
			=> ConfirmAsync(new ConfirmConfig { Message = message, Title = title, OkText = okText ?? ConfirmConfig.DefaultOkText, CancelText = cancelText ?? ConfirmConfig.DefaultCancelText }, cancelToken);

		public IDisposable ActionSheet(ActionSheetConfig config)
		{
			var options = config.Options.ToList();
			return Show("ActionSheet", config.Title, config.Message, true,
				a => (options.FirstOrDefault(o => a != null && o.Text == a) ?? config.Cancel)?.Action?.Invoke(),
				options.Select(o => o.Text).Concat(new[] { config.Cancel?.Text }).ToArray());
		}

		public IDisposable Toast(string title, TimeSpan? dismissTimer = null) => Toast(new ToastConfig(title));

		public IDisposable Toast(ToastConfig cfg)
			=> Show("Toast", cfg.Message, null, cfg.Action != null, a => { if (a != null && a == cfg.Action?.Text) cfg.Action.Action?.Invoke(); }, cfg.Action?.Text);

		public void ShowLoading(string title = null, MaskType? maskType = null)
		{
			loading?.Hide();
			loading = (ShownDialog)Loading(title, maskType: maskType);
		}

		public void HideLoading() => loading?.Hide();

		public IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true, MaskType? maskType = null)
		{
			var dialog = new ShownDialog("Loading", title ?? ProgressDialogConfig.DefaultTitle, null, new[] { onCancel == null ? null : cancelText ?? ProgressDialogConfig.DefaultCancelText }, a => onCancel?.Invoke());
			if (show) dialog.Show();
			return dialog;
		}
	}

	public class ActionSheetOption
	{
		public ActionSheetOption(string text, Action action = null, string icon = null) { Text = text; Action = action; ItemIcon = icon; }
		public string Text { get; set; }
		public Action Action { get; set; }
		public string ItemIcon { get; set; }
	}

	public class ActionSheetConfig
	{
		public static string DefaultCancelText { get; set; } = "Cancel";
		public static string DefaultDestructiveText { get; set; } = "Remove";
		public string Title { get; set; }
		public string Message { get; set; }
		public bool UseBottomSheet { get; set; }
		public ActionSheetOption Cancel { get; set; }
		public IList<ActionSheetOption> Options { get; set; } = new List<ActionSheetOption>();

		public ActionSheetConfig SetCancel(string text = null, Action action = null, string icon = null)
		{
			Cancel = new ActionSheetOption(text ?? DefaultCancelText, action, icon);
			return this;
		}

		public ActionSheetConfig Add(string text, Action action = null, string icon = null)
		{
			Options.Add(new ActionSheetOption(text, action, icon));
			return this;
		}
	}

	public class AlertConfig { public static string DefaultOkText { get; set; } = "Ok"; }

	public class ConfirmConfig
	{
		public static string DefaultOkText { get; set; } = "Ok";
		public static string DefaultCancelText { get; set; } = "Cancel";
		public string Title { get; set; }
		public string Message { get; set; }
		public string OkText { get; set; } = DefaultOkText;
		public string CancelText { get; set; } = DefaultCancelText;
		public Action<bool> OnAction { get; set; }
	}

	public class DatePromptConfig
	{
		public static string DefaultOkText { get; set; } = "Ok";
		public static string DefaultCancelText { get; set; } = "Cancel";
	}

	public class TimePromptConfig
	{
		public static string DefaultOkText { get; set; } = "Ok";
		public static string DefaultCancelText { get; set; } = "Cancel";
	}

	public class LoginConfig
	{
		public static string DefaultTitle { get; set; } = "Login";
		public static string DefaultOkText { get; set; } = "Ok";
		public static string DefaultCancelText { get; set; } = "Cancel";
		public static string DefaultLoginPlaceholder { get; set; } = "Username";
		public static string DefaultPasswordPlaceholder { get; set; } = "Password";
	}

	public class ProgressDialogConfig
	{
		public static string DefaultTitle { get; set; } = "Loading";
		public static string DefaultCancelText { get; set; } = "Cancel";
	}

	public class ToastAction
	{
		public string Text { get; set; }
		public Action Action { get; set; }
	}

	public class ToastConfig
	{
		public ToastConfig(string message) { Message = message; }
		public string Message { get; set; }
		public ToastAction Action { get; set; }
	}
}
