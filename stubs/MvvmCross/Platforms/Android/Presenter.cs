// Stand-in for MvvmCross 8.x's Android presenter (not served here): activities are started by intent; fragments
// are shown in their host activity's container (the host is started first when it is not on top, and the fragment
// follows when it resumes), in a view pager or under tabs; closing finishes the activity or pops the fragment.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using MvvmCross.Exceptions;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.Platforms.Android.Views.ViewPager;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Attributes;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using DialogFragment = AndroidX.Fragment.App.DialogFragment;
using Fragment = AndroidX.Fragment.App.Fragment;
using FragmentManager = AndroidX.Fragment.App.FragmentManager;

namespace MvvmCross.Platforms.Android.Presenters.Attributes
{
	[AttributeUsage(AttributeTargets.Class)]
	public class MvxActivityPresentationAttribute : MvxBasePresentationAttribute
	{
		public Bundle Extras { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class MvxFragmentPresentationAttribute : MvxBasePresentationAttribute
	{
		public MvxFragmentPresentationAttribute()
		{
		}

		public MvxFragmentPresentationAttribute(Type activityHostViewModelType = null, int fragmentContentId = global::Android.Resource.Id.Content, bool addToBackStack = false,
			int enterAnimation = int.MinValue, int exitAnimation = int.MinValue, int popEnterAnimation = int.MinValue, int popExitAnimation = int.MinValue,
			int transitionStyle = int.MinValue, Type fragmentHostViewType = null, bool isCacheableFragment = false)
		{
			ActivityHostViewModelType = activityHostViewModelType;
			FragmentContentId = fragmentContentId;
			AddToBackStack = addToBackStack;
			EnterAnimation = enterAnimation;
			ExitAnimation = exitAnimation;
			PopEnterAnimation = popEnterAnimation;
			PopExitAnimation = popExitAnimation;
			TransitionStyle = transitionStyle;
			FragmentHostViewType = fragmentHostViewType;
			IsCacheableFragment = isCacheableFragment;
		}

		public Type ActivityHostViewModelType { get; set; }
		public Type FragmentHostViewType { get; set; }
		public int FragmentContentId { get; set; } = global::Android.Resource.Id.Content;
		public bool AddToBackStack { get; set; }
		public int EnterAnimation { get; set; } = int.MinValue;
		public int ExitAnimation { get; set; } = int.MinValue;
		public int PopEnterAnimation { get; set; } = int.MinValue;
		public int PopExitAnimation { get; set; } = int.MinValue;
		public int TransitionStyle { get; set; } = int.MinValue;
		public bool IsCacheableFragment { get; set; }
		public string Tag { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class MvxDialogFragmentPresentationAttribute : MvxFragmentPresentationAttribute
	{
		public bool Cancelable { get; set; } = true;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class MvxViewPagerFragmentPresentationAttribute : MvxFragmentPresentationAttribute
	{
		public string Title { get; set; }
		public int ViewPagerResourceId { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class MvxTabLayoutPresentationAttribute : MvxViewPagerFragmentPresentationAttribute
	{
		public int TabLayoutResourceId { get; set; }
	}
}

namespace MvvmCross.Platforms.Android.Views.ViewPager
{
	public class MvxViewPagerFragmentInfo
	{
		public MvxViewPagerFragmentInfo(string title, string tag, Type fragmentType, MvxViewModelRequest request)
		{
			Title = title;
			Tag = tag;
			FragmentType = fragmentType;
			Request = request;
		}

		public string Title { get; }
		public string Tag { get; }
		public Type FragmentType { get; }
		public MvxViewModelRequest Request { get; }
	}

	// A page per fragment info: its fragment gets the request's view model (the instance, or one loaded for it).
	public class MvxCachingFragmentStatePagerAdapter : FragmentStatePagerAdapter
	{
		public MvxCachingFragmentStatePagerAdapter(Context context, FragmentManager fragmentManager, List<MvxViewPagerFragmentInfo> fragmentsInfo) : base(fragmentManager)
		{
			FragmentsInfo = fragmentsInfo;
		}

		public List<MvxViewPagerFragmentInfo> FragmentsInfo { get; }

		public override int Count => FragmentsInfo.Count;

		public override Fragment GetItem(int position)
		{
			var info = FragmentsInfo[position];
			var fragment = (Fragment)Activator.CreateInstance(info.FragmentType);
			if (fragment is IMvxFragmentView view)
				view.ViewModel = info.Request is MvxViewModelInstanceRequest instance && instance.ViewModelInstance != null
					? instance.ViewModelInstance
					: Mvx.IoCProvider.Resolve<IMvxViewModelLoader>().LoadViewModel(info.Request, null);
			return fragment;
		}

		public override Java.Lang.ICharSequence GetPageTitleFormatted(int position) => new Java.Lang.String(FragmentsInfo[position].Title ?? string.Empty);
	}
}

namespace MvvmCross.Platforms.Android.Presenters
{
	public interface IMvxAndroidViewPresenter : IMvxViewPresenter
	{
	}

	public class MvxAndroidViewPresenter : MvxAttributeViewPresenter, IMvxAndroidViewPresenter
	{
		public const string ViewModelRequestBundleKey = "__mvxViewModelRequest";

		public MvxAndroidViewPresenter(IEnumerable<Assembly> androidViewAssemblies)
		{
			AndroidViewAssemblies = androidViewAssemblies;
			Mvx.IoCProvider.CallbackWhenRegistered<IMvxAndroidActivityLifetimeListener>(listener => listener.ActivityChanged += OnActivityChanged);
		}

		protected IEnumerable<Assembly> AndroidViewAssemblies { get; }

		// A request waiting for its host activity to come up.
		protected MvxViewModelRequest PendingRequest { get; set; }

		protected virtual Activity CurrentActivity => Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

		protected virtual FragmentManager CurrentFragmentManager => (CurrentActivity as FragmentActivity)?.SupportFragmentManager;

		public override void RegisterAttributeTypes()
		{
			AttributeTypesToActionsDictionary.Register<MvxActivityPresentationAttribute>(ShowActivity, CloseActivity);
			AttributeTypesToActionsDictionary.Register<MvxFragmentPresentationAttribute>(ShowFragment, CloseFragment);
			AttributeTypesToActionsDictionary.Register<MvxDialogFragmentPresentationAttribute>(ShowDialogFragment, CloseFragment);
			AttributeTypesToActionsDictionary.Register<MvxViewPagerFragmentPresentationAttribute>(ShowViewPagerFragment, CloseFragment);
			AttributeTypesToActionsDictionary.Register<MvxTabLayoutPresentationAttribute>(ShowTabLayout, CloseFragment);
		}

		public override MvxBasePresentationAttribute CreatePresentationAttribute(Type viewModelType, Type viewType)
		{
			if (typeof(DialogFragment).IsAssignableFrom(viewType))
				return new MvxDialogFragmentPresentationAttribute { ViewType = viewType, ViewModelType = viewModelType };
			if (typeof(Fragment).IsAssignableFrom(viewType))
				return new MvxFragmentPresentationAttribute { ViewType = viewType, ViewModelType = viewModelType };
			return new MvxActivityPresentationAttribute { ViewType = viewType, ViewModelType = viewModelType };
		}

		private void OnActivityChanged(object sender, MvxActivityEventArgs e)
		{
			if (e.ActivityState != MvxActivityState.OnResume || PendingRequest == null)
				return;
			var request = PendingRequest;
			PendingRequest = null;
			Show(request);
		}

		protected virtual Type GetCurrentActivityViewModelType() => (CurrentActivity as IMvxView)?.ViewModel?.GetType();

		private bool IsCurrentHost(Type hostViewModelType) => hostViewModelType != null && hostViewModelType.IsAssignableFrom(GetCurrentActivityViewModelType() ?? typeof(void));

		protected virtual Task<bool> ShowActivity(Type view, MvxActivityPresentationAttribute attribute, MvxViewModelRequest request)
		{
			var translator = Mvx.IoCProvider.Resolve<IMvxAndroidViewModelRequestTranslator>();
			var intent = request is MvxViewModelInstanceRequest instance && instance.ViewModelInstance != null
				? translator.GetIntentWithKeyFor(instance.ViewModelInstance, request).Intent
				: translator.GetIntentFor(request);
			if (attribute.Extras != null)
				intent.PutExtras(attribute.Extras);
			ShowIntent(intent, null);
			return Task.FromResult(true);
		}

		protected virtual void ShowIntent(Intent intent, Bundle bundle)
		{
			var activity = CurrentActivity;
			if (activity == null)
				global::Android.App.Application.Context.StartActivity(intent.AddFlags(ActivityFlags.NewTask));
			else
				activity.StartActivity(intent);
		}

		protected virtual void ShowHostActivity(MvxFragmentPresentationAttribute attribute)
		{
			var viewType = ViewsContainer.GetViewType(attribute.ActivityHostViewModelType);
			if (!typeof(Activity).IsAssignableFrom(viewType))
				throw new MvxException("The host activity doesn't inherit Activity");
			Show(MvxViewModelRequest.GetDefaultRequest(attribute.ActivityHostViewModelType));
		}

		protected virtual Task<bool> ShowFragment(Type view, MvxFragmentPresentationAttribute attribute, MvxViewModelRequest request)
		{
			if (attribute.FragmentHostViewType != null)
			{
				var host = GetFragmentByViewType(attribute.FragmentHostViewType) ?? throw new NullReferenceException($"Fragment host not found when trying to show View {view.Name} as Nested Fragment");
				PerformShowFragmentTransaction(host.ChildFragmentManager, attribute, request);
				return Task.FromResult(true);
			}
			if (attribute.ActivityHostViewModelType == null)
				attribute.ActivityHostViewModelType = GetCurrentActivityViewModelType();
			if (!IsCurrentHost(attribute.ActivityHostViewModelType))
			{
				PendingRequest = request;
				ShowHostActivity(attribute);
				return Task.FromResult(true);
			}
			if (CurrentActivity.FindViewById(attribute.FragmentContentId) == null)
				throw new NullReferenceException("FrameLayout to show Fragment not found");
			PerformShowFragmentTransaction(CurrentFragmentManager, attribute, request);
			return Task.FromResult(true);
		}

		protected virtual void PerformShowFragmentTransaction(FragmentManager fragmentManager, MvxFragmentPresentationAttribute attribute, MvxViewModelRequest request)
		{
			var fragmentName = FragmentName(attribute.ViewType);
			var fragment = attribute.IsCacheableFragment ? fragmentManager.FindFragmentByTag(fragmentName) : null;
			fragment = fragment ?? (Fragment)Activator.CreateInstance(attribute.ViewType);
			if (fragment is IMvxFragmentView view && request is MvxViewModelInstanceRequest instance && instance.ViewModelInstance != null)
				view.ViewModel = instance.ViewModelInstance;
			var arguments = new Bundle();
			arguments.PutString(ViewModelRequestBundleKey, Mvx.IoCProvider.Resolve<IMvxNavigationSerializer>().Serializer.SerializeObject(new MvxViewModelRequest(request.ViewModelType, null, null) { ParameterValues = request.ParameterValues }));
			fragment.Arguments = arguments;

			var ft = fragmentManager.BeginTransaction();
			OnBeforeFragmentChanging(ft, fragment, attribute, request);
			if (attribute.AddToBackStack)
				ft.AddToBackStack(fragmentName);
			OnFragmentChanging(ft, fragment, attribute, request);
			ft.Replace(attribute.FragmentContentId, fragment, fragmentName);
			ft.CommitNowAllowingStateLoss();
			OnFragmentChanged(ft, fragment, attribute, request);
		}

		// The tag a fragment type is shown (and pushed on the back stack) under: its Java-style name.
		protected static string FragmentName(Type viewType) => viewType.Namespace.ToLowerInvariant() + "." + viewType.Name;

		protected virtual void OnBeforeFragmentChanging(FragmentTransaction ft, Fragment fragment, MvxFragmentPresentationAttribute attribute, MvxViewModelRequest request)
		{
			if (attribute.EnterAnimation != int.MinValue && attribute.ExitAnimation != int.MinValue)
				ft.SetCustomAnimations(attribute.EnterAnimation, attribute.ExitAnimation,
					attribute.PopEnterAnimation == int.MinValue ? 0 : attribute.PopEnterAnimation, attribute.PopExitAnimation == int.MinValue ? 0 : attribute.PopExitAnimation);
		}

		protected virtual void OnFragmentChanging(FragmentTransaction ft, Fragment fragment, MvxFragmentPresentationAttribute attribute, MvxViewModelRequest request)
		{
		}

		protected virtual void OnFragmentChanged(FragmentTransaction ft, Fragment fragment, MvxFragmentPresentationAttribute attribute, MvxViewModelRequest request)
		{
		}

		protected virtual void OnFragmentPopped(FragmentTransaction ft, Fragment fragment, MvxFragmentPresentationAttribute attribute)
		{
		}

		protected virtual Task<bool> ShowDialogFragment(Type view, MvxDialogFragmentPresentationAttribute attribute, MvxViewModelRequest request)
		{
			var fragment = (DialogFragment)Activator.CreateInstance(view);
			if (fragment is IMvxFragmentView mvxView && request is MvxViewModelInstanceRequest instance)
				mvxView.ViewModel = instance.ViewModelInstance;
			fragment.Cancelable = attribute.Cancelable;
			fragment.Show(CurrentFragmentManager, FragmentName(view));
			return Task.FromResult(true);
		}

		protected virtual Task<bool> ShowViewPagerFragment(Type view, MvxViewPagerFragmentPresentationAttribute attribute, MvxViewModelRequest request)
		{
			if (attribute.FragmentHostViewType == null && attribute.ActivityHostViewModelType == null)
				attribute.ActivityHostViewModelType = GetCurrentActivityViewModelType();
			AndroidX.ViewPager.Widget.ViewPager viewPager;
			FragmentManager fragmentManager;
			if (attribute.FragmentHostViewType != null)
			{
				var host = GetFragmentByViewType(attribute.FragmentHostViewType) ?? throw new MvxException("ViewPager host fragment not found");
				viewPager = host.View?.FindViewById<AndroidX.ViewPager.Widget.ViewPager>(attribute.ViewPagerResourceId);
				fragmentManager = host.ChildFragmentManager;
			}
			else
			{
				if (!IsCurrentHost(attribute.ActivityHostViewModelType))
				{
					PendingRequest = request;
					ShowHostActivity(attribute);
					return Task.FromResult(false);
				}
				viewPager = CurrentActivity.FindViewById<AndroidX.ViewPager.Widget.ViewPager>(attribute.ViewPagerResourceId);
				fragmentManager = CurrentFragmentManager;
			}
			if (viewPager == null || fragmentManager == null)
				throw new MvxException("ViewPager not found");
			var info = new MvxViewPagerFragmentInfo(attribute.Title, attribute.Tag ?? view.Name, view, request);
			if (viewPager.Adapter is MvxCachingFragmentStatePagerAdapter adapter)
			{
				adapter.FragmentsInfo.Add(info);
				adapter.NotifyDataSetChanged();
			}
			else
				viewPager.Adapter = new MvxCachingFragmentStatePagerAdapter(CurrentActivity, fragmentManager, new List<MvxViewPagerFragmentInfo> { info });
			return Task.FromResult(true);
		}

		protected virtual async Task<bool> ShowTabLayout(Type view, MvxTabLayoutPresentationAttribute attribute, MvxViewModelRequest request)
		{
			if (!await ShowViewPagerFragment(view, attribute, request))
				return false;
			var root = attribute.FragmentHostViewType != null ? GetFragmentByViewType(attribute.FragmentHostViewType).View : CurrentActivity.Window.DecorView;
			var tabs = root.FindViewById<TabLayout>(attribute.TabLayoutResourceId) ?? throw new MvxException("TabLayout not found");
			tabs.SetupWithViewPager(root.FindViewById<AndroidX.ViewPager.Widget.ViewPager>(attribute.ViewPagerResourceId));
			return true;
		}

		protected virtual Task<bool> CloseActivity(IMvxViewModel viewModel, MvxActivityPresentationAttribute attribute)
		{
			var activity = CurrentActivity;
			if (!(activity is IMvxView view) || view.ViewModel != viewModel)
				return Task.FromResult(false);
			activity.Finish();
			return Task.FromResult(true);
		}

		protected virtual Task<bool> CloseFragment(IMvxViewModel viewModel, MvxFragmentPresentationAttribute attribute)
		{
			if (attribute.FragmentHostViewType != null)
			{
				var host = GetFragmentByViewType(attribute.FragmentHostViewType);
				if (host != null && TryPerformCloseFragmentTransaction(host.ChildFragmentManager, attribute))
					return Task.FromResult(true);
			}
			var manager = CurrentFragmentManager;
			return Task.FromResult(manager != null && TryPerformCloseFragmentTransaction(manager, attribute));
		}

		// Pops the fragment's back stack entry (and what is above it); a fragment not on the back stack is removed.
		protected virtual bool TryPerformCloseFragmentTransaction(FragmentManager fragmentManager, MvxFragmentPresentationAttribute fragmentAttribute)
		{
			var fragmentName = FragmentName(fragmentAttribute.ViewType);
			if (fragmentManager.BackStackEntryCount > 0)
			{
				fragmentManager.PopBackStackImmediate(fragmentName, FragmentManager.PopBackStackInclusive);
				OnFragmentPopped(null, null, fragmentAttribute);
				return true;
			}
			var fragment = fragmentManager.FindFragmentByTag(fragmentName);
			if (fragment == null)
				return false;
			var ft = fragmentManager.BeginTransaction();
			ft.Remove(fragment);
			ft.CommitNowAllowingStateLoss();
			OnFragmentPopped(ft, fragment, fragmentAttribute);
			return true;
		}

		protected virtual Fragment GetFragmentByViewType(Type type)
		{
			var name = FragmentName(type);
			return (CurrentActivity as FragmentActivity)?.SupportFragmentManager.Fragments.Select(f => Find(f, name)).FirstOrDefault(f => f != null);
		}

		private static Fragment Find(Fragment fragment, string name) =>
			fragment.Tag == name ? fragment : fragment.ChildFragmentManager.Fragments.Select(f => Find(f, name)).FirstOrDefault(f => f != null);
	}
}
