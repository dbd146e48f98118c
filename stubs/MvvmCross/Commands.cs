// Stand-in for MvvmCross 8.x (not served here): MvvmCross.Commands.
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace MvvmCross.Commands
{
	public interface IMvxCommand : ICommand
	{
		void RaiseCanExecuteChanged();
		void Execute();
		bool CanExecute();
	}

	public interface IMvxCommand<in TParameter> : ICommand
	{
		void RaiseCanExecuteChanged();
		void Execute(TParameter parameter);
		bool CanExecute(TParameter parameter);
	}

	public interface IMvxAsyncCommand : IMvxCommand
	{
		Task ExecuteAsync(object parameter = null);
	}

	public interface IMvxAsyncCommand<in TParameter> : IMvxCommand<TParameter>
	{
		Task ExecuteAsync(TParameter parameter);
	}

	public abstract class MvxCommandBase
	{
		public event EventHandler CanExecuteChanged;

		public void RaiseCanExecuteChanged()
		{
			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}

		protected static T Cast<T>(object parameter)
		{
			return parameter is T value ? value : default;
		}
	}

	public class MvxCommand : MvxCommandBase, IMvxCommand
	{
		private readonly Action execute;
		private readonly Func<bool> canExecute;

		public MvxCommand(Action execute, Func<bool> canExecute = null)
		{
			this.execute = execute;
			this.canExecute = canExecute;
		}

		public bool CanExecute(object parameter) => canExecute == null || canExecute();

		public bool CanExecute() => CanExecute(null);

		public void Execute(object parameter)
		{
			if (CanExecute(parameter))
				execute();
		}

		public void Execute() => Execute(null);
	}

	public class MvxCommand<T> : MvxCommandBase, IMvxCommand, IMvxCommand<T>
	{
		private readonly Action<T> execute;
		private readonly Func<T, bool> canExecute;

		public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
		{
			this.execute = execute;
			this.canExecute = canExecute;
		}

		public bool CanExecute(object parameter) => CanExecute(Cast<T>(parameter));

		public bool CanExecute() => CanExecute(null);

		public bool CanExecute(T parameter) => canExecute == null || canExecute(parameter);

		public void Execute(object parameter) => Execute(Cast<T>(parameter));

		public void Execute() => Execute(null);

		public void Execute(T parameter)
		{
			if (CanExecute(parameter))
				execute(parameter);
		}
	}

	// Unless concurrent executions are allowed, the command cannot execute while it runs.
	// Execute(object) starts the work without waiting; ExecuteAsync waits for it.
	public abstract class MvxAsyncCommandBase : MvxCommandBase
	{
		private readonly bool allowConcurrentExecutions;
		private int running;

		protected MvxAsyncCommandBase(bool allowConcurrentExecutions)
		{
			this.allowConcurrentExecutions = allowConcurrentExecutions;
		}

		public bool IsRunning => running > 0;

		// No cancellation token reaches the work here, so there is nothing to stop.
		public void Cancel()
		{
		}

		public bool CanExecute(object parameter) => (allowConcurrentExecutions || !IsRunning) && CanExecuteImpl(parameter);

		public bool CanExecute() => CanExecute(null);

		public void Execute(object parameter)
		{
			_ = ExecuteAsync(parameter, true);
		}

		public void Execute() => Execute(null);

		protected async Task ExecuteAsync(object parameter, bool hideCanceledException)
		{
			if (!CanExecute(parameter))
				return;
			Interlocked.Increment(ref running);
			RaiseCanExecuteChanged();
			try
			{
				await ExecuteAsyncImpl(parameter);
			}
			catch (OperationCanceledException) when (hideCanceledException)
			{
			}
			finally
			{
				Interlocked.Decrement(ref running);
				RaiseCanExecuteChanged();
			}
		}

		protected abstract bool CanExecuteImpl(object parameter);

		protected abstract Task ExecuteAsyncImpl(object parameter);
	}

	public class MvxAsyncCommand : MvxAsyncCommandBase, IMvxAsyncCommand
	{
		private readonly Func<Task> execute;
		private readonly Func<bool> canExecute;

		public MvxAsyncCommand(Func<Task> execute, Func<bool> canExecute = null, bool allowConcurrentExecutions = false)
			: base(allowConcurrentExecutions)
		{
			this.execute = execute;
			this.canExecute = canExecute;
		}

		public Task ExecuteAsync(object parameter = null) => ExecuteAsync(parameter, false);

		protected override bool CanExecuteImpl(object parameter) => canExecute == null || canExecute();

		protected override Task ExecuteAsyncImpl(object parameter) => execute();
	}

	public class MvxAsyncCommand<T> : MvxAsyncCommandBase, IMvxCommand, IMvxAsyncCommand<T>
	{
		private readonly Func<T, Task> execute;
		private readonly Func<T, bool> canExecute;

		public MvxAsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null, bool allowConcurrentExecutions = false)
			: base(allowConcurrentExecutions)
		{
			this.execute = execute;
			this.canExecute = canExecute;
		}

		public Task ExecuteAsync(T parameter) => ExecuteAsync(parameter, false);

		public bool CanExecute(T parameter) => CanExecute((object)parameter);

		public void Execute(T parameter) => Execute((object)parameter);

		protected override bool CanExecuteImpl(object parameter) => canExecute == null || canExecute(Cast<T>(parameter));

		protected override Task ExecuteAsyncImpl(object parameter) => execute(Cast<T>(parameter));
	}
}
