// Stand-in for AndroidX.Fragment and AndroidX.Activity (not served here): fragments run their lifecycle with their
// host activity; a fragment manager adds, replaces and removes them in their containers and keeps a back stack.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Phone")]

namespace AndroidX.Activity
{
	public class ComponentActivity : Android.App.Activity
	{
		public ComponentActivity()
		{
		}

		protected ComponentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}

namespace AndroidX.Fragment.App
{
	public class FragmentActivity : AndroidX.Activity.ComponentActivity
	{
		private FragmentManager fragmentManager;

		public FragmentActivity()
		{
		}

		protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public FragmentManager SupportFragmentManager => fragmentManager ?? (fragmentManager = new FragmentManager(this, null));

		protected internal override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SupportFragmentManager.MoveTo(Fragment.Created);
		}

		// Fragments make their views when the activity starts, after it has set its content.
		protected internal override void OnStart()
		{
			base.OnStart();
			SupportFragmentManager.MoveTo(Fragment.ViewCreated);
			SupportFragmentManager.MoveTo(Fragment.Started);
		}

		protected internal override void OnResume()
		{
			base.OnResume();
			SupportFragmentManager.MoveTo(Fragment.Resumed);
		}

		protected internal override void OnPause()
		{
			SupportFragmentManager.MoveTo(Fragment.Started);
			base.OnPause();
		}

		protected internal override void OnStop()
		{
			SupportFragmentManager.MoveTo(Fragment.ViewCreated);
			base.OnStop();
		}

		protected internal override void OnDestroy()
		{
			SupportFragmentManager.MoveTo(Fragment.Initializing);
			base.OnDestroy();
		}

		// Back pops the fragment back stack first; with nothing to pop, the activity finishes.
		public override void OnBackPressed()
		{
			if (!SupportFragmentManager.PopBackStackImmediate())
				base.OnBackPressed();
		}

		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
		{
			foreach (var fragment in SupportFragmentManager.Fragments.ToList())
				fragment.OnRequestPermissionsResult(requestCode, permissions, grantResults);
		}

		internal override void DispatchCreateOptionsMenu(IMenu menu)
		{
			base.DispatchCreateOptionsMenu(menu);
			SupportFragmentManager.DispatchCreateOptionsMenu(menu, MenuInflater);
		}

		internal override bool DispatchOptionsItemSelected(IMenuItem item) =>
			base.DispatchOptionsItemSelected(item) || SupportFragmentManager.DispatchOptionsItemSelected(item);
	}

	public class Fragment : Java.Lang.Object
	{
		internal const int Initializing = 0, Created = 1, ViewCreated = 2, Started = 3, Resumed = 4;

		private FragmentManager childFragmentManager;

		public Fragment()
		{
		}

		protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		internal int State { get; set; }
		internal int ContainerId { get; set; }
		internal bool InBackStack { get; set; }

		public Bundle Arguments { get; set; }
		public string Tag { get; internal set; }
		public int Id => ContainerId;
		public FragmentActivity Activity => ParentFragmentManager?.Host;
		public Context Context => Activity;
		public View View { get; private set; }
		public FragmentManager ParentFragmentManager { get; internal set; }
		public FragmentManager FragmentManager => ParentFragmentManager;
		public Fragment ParentFragment => ParentFragmentManager?.ParentFragment;
		public FragmentManager ChildFragmentManager => childFragmentManager ?? (childFragmentManager = new FragmentManager(null, this));
		public Android.Content.Res.Resources Resources => (Context ?? ActivityThread.Application)?.Resources;
		public LayoutInflater LayoutInflater => LayoutInflater.From(Context);
		public bool IsAdded => ParentFragmentManager != null && State >= Created;
		public bool IsHidden { get; internal set; }
		public bool IsVisible => IsAdded && !IsHidden && View != null && View.IsShown;
		public bool IsResumed => State == Resumed;
		public bool IsRemoving { get; internal set; }
		public bool IsDetached => ParentFragmentManager == null;
		public bool HasOptionsMenu { get; set; }
		public bool RetainInstance { get; set; }
		public virtual bool UserVisibleHint { get; set; } = true;
		public Java.Lang.Object SharedElementEnterTransition { get; set; }
		public Java.Lang.Object SharedElementReturnTransition { get; set; }

		public FragmentActivity RequireActivity() => Activity ?? throw new Java.Lang.IllegalStateException($"Fragment {this} not attached to an activity.");
		public Context RequireContext() => RequireActivity();
		public View RequireView() => View ?? throw new Java.Lang.IllegalStateException($"Fragment {this} did not return a View from onCreateView()");
		public string GetString(int resId) => Resources.GetString(resId);

		public void StartActivity(Intent intent) => RequireActivity().StartActivity(intent);

		public void StartActivityForResult(Intent intent, int requestCode) => RequireActivity().StartActivityForResult(intent, requestCode);

		public void RequestPermissions(string[] permissions, int requestCode) => RequireActivity().RequestPermissions(permissions, requestCode);

		public virtual void OnAttach(Context context)
		{
		}

		public virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

		public virtual void OnViewCreated(View view, Bundle savedInstanceState)
		{
		}

		public virtual void OnActivityCreated(Bundle savedInstanceState)
		{
		}

		public virtual void OnStart()
		{
		}

		public virtual void OnResume()
		{
		}

		public virtual void OnPause()
		{
		}

		public virtual void OnStop()
		{
		}

		public virtual void OnDestroyView()
		{
		}

		public virtual void OnDestroy()
		{
		}

		public virtual void OnDetach()
		{
		}

		public virtual void OnSaveInstanceState(Bundle outState)
		{
		}

		public virtual void OnHiddenChanged(bool hidden)
		{
		}

		public virtual void OnLowMemory()
		{
		}

		public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
		}

		public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

		public virtual void OnActivityResult(int requestCode, int resultCode, Intent data)
		{
		}

		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
		{
		}

		// Brings the fragment up or down to the state, one step at a time, as Android does; its child fragments follow.
		internal void MoveTo(int target, Func<ViewGroup> container)
		{
			while (State < target)
			{
				switch (State)
				{
					case Initializing:
						OnAttach(Activity);
						OnCreate(null);
						State = Created;
						break;
					case Created:
						View = OnCreateView(LayoutInflater.From(Activity), container(), null);
						if (View != null)
						{
							if (IsHidden)
								View.Visibility = ViewStates.Gone;
							if (View.Parent == null)
								container()?.AddView(View);
							OnViewCreated(View, null);
						}
						OnActivityCreated(null);
						State = ViewCreated;
						break;
					case ViewCreated:
						OnStart();
						State = Started;
						break;
					case Started:
						OnResume();
						State = Resumed;
						break;
				}
				childFragmentManager?.MoveTo(State);
			}
			while (State > target)
			{
				childFragmentManager?.MoveTo(State - 1);
				switch (State)
				{
					case Resumed:
						OnPause();
						State = Started;
						break;
					case Started:
						OnStop();
						State = ViewCreated;
						break;
					case ViewCreated:
						OnDestroyView();
						if (View?.Parent is ViewGroup parent)
							parent.RemoveView(View);
						View = null;
						State = Created;
						break;
					case Created:
						OnDestroy();
						OnDetach();
						State = Initializing;
						break;
				}
			}
		}
	}

	public class DialogFragment : Fragment, IDialogInterfaceOnCancelListener, IDialogInterfaceOnDismissListener
	{
		public DialogFragment()
		{
		}

		protected DialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public Dialog Dialog { get; private set; }
		public bool Cancelable { get; set; } = true;
		public bool ShowsDialog { get; set; } = true;

		public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);

		public virtual void Show(FragmentManager manager, string tag) =>
			manager.BeginTransaction().Add(this, tag).Commit();

		public virtual void Dismiss() => ParentFragmentManager?.BeginTransaction().Remove(this).Commit();

		public virtual void OnCancel(IDialogInterface dialog)
		{
		}

		public virtual void OnDismiss(IDialogInterface dialog)
		{
			if (IsAdded && !IsRemoving)
				Dismiss();
		}

		// The dialog shows the fragment's view, if it has one, and shows while the fragment is started.
		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);
			if (!ShowsDialog)
				return;
			Dialog = OnCreateDialog(savedInstanceState);
			if (View != null)
				Dialog.SetContentView(View);
			Dialog.SetCancelable(Cancelable);
			Dialog.SetOnCancelListener(this);
			Dialog.SetOnDismissListener(this);
		}

		public override void OnStart()
		{
			base.OnStart();
			Dialog?.Show();
		}

		public override void OnDestroyView()
		{
			if (Dialog != null)
			{
				Dialog.SetOnDismissListener(null);
				Dialog.Dismiss();
				Dialog = null;
			}
			base.OnDestroyView();
		}
	}

	public class FragmentTransaction : Java.Lang.Object
	{
		private readonly FragmentManager manager;
		internal readonly List<Op> Ops = new List<Op>();

		internal FragmentTransaction(FragmentManager manager)
		{
			this.manager = manager;
		}

		internal bool AddedToBackStack { get; private set; }
		internal string Name { get; private set; }

		public FragmentTransaction Add(Fragment fragment, string tag) => Step("add", 0, fragment, tag);
		public FragmentTransaction Add(int containerViewId, Fragment fragment) => Step("add", containerViewId, fragment, null);
		public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => Step("add", containerViewId, fragment, tag);
		public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Step("replace", containerViewId, fragment, null);
		public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) => Step("replace", containerViewId, fragment, tag);
		public FragmentTransaction Remove(Fragment fragment) => Step("remove", 0, fragment, null);
		public FragmentTransaction Show(Fragment fragment) => Step("show", 0, fragment, null);
		public FragmentTransaction Hide(Fragment fragment) => Step("hide", 0, fragment, null);
		public FragmentTransaction Detach(Fragment fragment) => Step("remove", 0, fragment, null);
		public FragmentTransaction Attach(Fragment fragment) => Step("add", fragment.ContainerId, fragment, fragment.Tag);

		public FragmentTransaction AddToBackStack(string name)
		{
			AddedToBackStack = true;
			Name = name;
			return this;
		}

		public FragmentTransaction SetCustomAnimations(int enter, int exit) => this;
		public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;
		public FragmentTransaction SetReorderingAllowed(bool reorderingAllowed) => this;
		public FragmentTransaction SetTransition(int transit) => this;
		public FragmentTransaction AddSharedElement(View sharedElement, string name) => this;

		// Commits run on the UI thread after what is already queued, as Android runs them.
		public int Commit()
		{
			manager.Enqueue(this);
			return 0;
		}

		public int CommitAllowingStateLoss() => Commit();

		public void CommitNow() => manager.Execute(this);

		public void CommitNowAllowingStateLoss() => CommitNow();

		private FragmentTransaction Step(string kind, int containerId, Fragment fragment, string tag)
		{
			Ops.Add(new Op { Kind = kind, ContainerId = containerId, Fragment = fragment, Tag = tag });
			return this;
		}

		// One step of the transaction, with the fragments a replace took out (a pop puts them back).
		internal sealed class Op
		{
			public string Kind;
			public int ContainerId;
			public Fragment Fragment;
			public string Tag;
			public readonly List<Fragment> Removed = new List<Fragment>();
		}
	}

	// The fragments of an activity (or of a parent fragment), in the order they were added, and the back stack of
	// the transactions that asked for it.
	public class FragmentManager : Java.Lang.Object
	{
		public const int PopBackStackInclusive = 1;

		private readonly FragmentActivity host;
		private readonly List<Fragment> added = new List<Fragment>();
		private readonly List<FragmentTransaction> backStack = new List<FragmentTransaction>();
		private readonly List<FragmentTransaction> pending = new List<FragmentTransaction>();
		private int state;

		internal FragmentManager(FragmentActivity host, Fragment parent)
		{
			this.host = host;
			ParentFragment = parent;
			state = parent?.State ?? Fragment.Initializing;
		}

		internal FragmentActivity Host => host ?? ParentFragment?.Activity;
		internal Fragment ParentFragment { get; }

		public IList<Fragment> Fragments => added.ToList();
		public int BackStackEntryCount => backStack.Count;
		public bool IsDestroyed => state == Fragment.Initializing && ParentFragment?.State == Fragment.Initializing;
		public bool IsStateSaved => false;

		public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

		public IBackStackEntry GetBackStackEntryAt(int index) => new BackStackEntry(index, backStack[index].Name);

		public Fragment FindFragmentById(int id) => added.LastOrDefault(f => f.ContainerId == id);

		// An added fragment first, else one kept on the back stack.
		public Fragment FindFragmentByTag(string tag) =>
			added.LastOrDefault(f => f.Tag == tag) ?? backStack.SelectMany(t => t.Ops).SelectMany(o => o.Removed.Append(o.Fragment)).LastOrDefault(f => f.InBackStack && f.Tag == tag);

		public bool ExecutePendingTransactions()
		{
			var any = false;
			while (pending.Count > 0)
			{
				var next = pending[0];
				pending.RemoveAt(0);
				Execute(next);
				any = true;
			}
			return any;
		}

		public void PopBackStack() => ActivityThread_Post(() => PopBackStackImmediate());

		public void PopBackStack(string name, int flags) => ActivityThread_Post(() => PopBackStackImmediate(name, flags));

		public bool PopBackStackImmediate()
		{
			ExecutePendingTransactions();
			if (backStack.Count == 0)
				return false;
			Reverse(backStack.Last());
			return true;
		}

		// Pops down to the named entry (and it too, when inclusive); a null name with inclusive pops everything.
		public bool PopBackStackImmediate(string name, int flags)
		{
			ExecutePendingTransactions();
			var index = name == null ? (flags == PopBackStackInclusive ? 0 : backStack.Count) : backStack.FindLastIndex(t => t.Name == name);
			if (index < 0 || index >= backStack.Count)
				return false;
			if (name != null && flags != PopBackStackInclusive)
				index++;
			var popped = false;
			while (backStack.Count > index)
			{
				Reverse(backStack.Last());
				popped = true;
			}
			return popped;
		}

		internal void Enqueue(FragmentTransaction transaction)
		{
			pending.Add(transaction);
			ActivityThread_Post(() => ExecutePendingTransactions());
		}

		private static void ActivityThread_Post(Action action)
		{
			if (Looper.MainLooper == null)
				action();
			else
				new Handler(Looper.MainLooper).Post(action);
		}

		internal void Execute(FragmentTransaction transaction)
		{
			pending.Remove(transaction);
			foreach (var op in transaction.Ops)
			{
				switch (op.Kind)
				{
					case "add":
						AddFragment(op.Fragment, op.ContainerId, op.Tag);
						break;
					case "replace":
						foreach (var old in added.Where(f => f.ContainerId == op.ContainerId && f != op.Fragment).ToList())
						{
							op.Removed.Add(old);
							RemoveFragment(old, transaction.AddedToBackStack);
						}
						AddFragment(op.Fragment, op.ContainerId, op.Tag);
						break;
					case "remove":
						RemoveFragment(op.Fragment, transaction.AddedToBackStack);
						break;
					default:
						SetHidden(op.Fragment, op.Kind == "hide");
						break;
				}
			}
			if (transaction.AddedToBackStack)
				backStack.Add(transaction);
		}

		private void Reverse(FragmentTransaction transaction)
		{
			backStack.Remove(transaction);
			foreach (var op in Enumerable.Reverse(transaction.Ops).ToList())
			{
				switch (op.Kind)
				{
					case "add":
						RemoveFragment(op.Fragment, false);
						break;
					case "replace":
						// The container shows again exactly what the replace took out, whatever came into it since.
						foreach (var shown in added.Where(f => f.ContainerId == op.ContainerId).ToList())
							RemoveFragment(shown, false);
						foreach (var old in op.Removed)
							AddFragment(old, old.ContainerId, old.Tag);
						break;
					case "remove":
						AddFragment(op.Fragment, op.Fragment.ContainerId, op.Fragment.Tag);
						break;
					default:
						SetHidden(op.Fragment, op.Kind == "show");
						break;
				}
			}
		}

		private void AddFragment(Fragment fragment, int containerId, string tag)
		{
			if (added.Contains(fragment))
				return;
			fragment.ParentFragmentManager = this;
			fragment.ContainerId = containerId;
			fragment.Tag = tag;
			fragment.IsRemoving = false;
			fragment.InBackStack = false;
			added.Add(fragment);
			fragment.MoveTo(state, () => Container(containerId));
			InvalidateMenu(fragment);
		}

		private void RemoveFragment(Fragment fragment, bool keepForBackStack)
		{
			if (!added.Remove(fragment))
				return;
			fragment.IsRemoving = true;
			fragment.InBackStack = keepForBackStack;
			fragment.MoveTo(keepForBackStack ? Math.Min(fragment.State, Fragment.Created) : Fragment.Initializing, () => null);
			if (!keepForBackStack)
				fragment.ParentFragmentManager = null;
			InvalidateMenu(fragment);
		}

		// A fragment with an options menu came, went, showed or hid: the host builds its menu anew, as Android does.
		private void InvalidateMenu(Fragment fragment)
		{
			if (fragment.HasOptionsMenu)
				Host?.InvalidateOptionsMenu();
		}

		private void SetHidden(Fragment fragment, bool hidden)
		{
			if (fragment.IsHidden == hidden)
				return;
			fragment.IsHidden = hidden;
			if (fragment.View != null)
				fragment.View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
			fragment.OnHiddenChanged(hidden);
			InvalidateMenu(fragment);
		}

		private ViewGroup Container(int containerId)
		{
			if (containerId == 0)
				return null;
			var container = ParentFragment != null ? ParentFragment.View?.FindViewById(containerId) : host?.FindViewById(containerId);
			return container as ViewGroup ?? throw new Java.Lang.IllegalArgumentException($"No view found for id 0x{containerId:x} for fragment");
		}

		// The host moved to a state: every fragment follows.
		internal void MoveTo(int newState)
		{
			state = newState;
			foreach (var fragment in added.ToList())
				fragment.MoveTo(newState, () => Container(fragment.ContainerId));
			if (newState == Fragment.Initializing)
				foreach (var kept in backStack.SelectMany(t => t.Ops).SelectMany(o => o.Removed.Append(o.Fragment)).Where(f => f.InBackStack).Distinct().ToList())
					kept.MoveTo(Fragment.Initializing, () => null);
		}

		internal void DispatchCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			foreach (var fragment in added.Where(f => f.State >= Fragment.Created && !f.IsHidden).ToList())
			{
				if (fragment.HasOptionsMenu)
					fragment.OnCreateOptionsMenu(menu, inflater);
				fragment.ChildFragmentManager.DispatchCreateOptionsMenu(menu, inflater);
			}
		}

		internal bool DispatchOptionsItemSelected(IMenuItem item) =>
			added.Where(f => f.State >= Fragment.Created && !f.IsHidden).ToList()
				.Any(f => (f.HasOptionsMenu && f.OnOptionsItemSelected(item)) || f.ChildFragmentManager.DispatchOptionsItemSelected(item));

		public interface IBackStackEntry : IJavaObject
		{
			int Id { get; }
			string Name { get; }
		}

		private sealed class BackStackEntry : Java.Lang.Object, IBackStackEntry
		{
			public BackStackEntry(int id, string name)
			{
				Id = id;
				Name = name;
			}

			public int Id { get; }
			public string Name { get; }
		}
	}
}
