/*
 * Decides how merchant screens are placed in the content frame of the main-menu host activity, and
 * closes them by popping that activity's fragment back stack.
 */
using System;
using AndroidX.Fragment.App;
using Caldavex.Core.Navigation;
using Caldavex.Module.MerchantsV2.Droid.Views;
using Caldavex.Module.MerchantsV2.ViewModels;
using MvvmCross;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using MvvmCross.Presenters.Attributes;
using Caldavex.Core.Droid.ViewModels;
using Caldavex.Core.Presenters.Attributes;
using Caldavex.Core.Presenters.Interfaces;

namespace Caldavex.Module.MerchantsV2.Droid.Facades
{
	public class MerchantsMapPresentationFacade : IPresentationFacade
	{
		public MvxBasePresentationAttribute BuildPresentationAttribute(Type viewType, MvxViewModelRequest request)
		{
			// A menu request swaps in the merchants fragment without setting AddToBackStack. Any
			// other request keeps its own view and view model and joins the back stack, which
			// Close later pops.
			if(NavigationMenuHelper.RequestedByFromMenu(request))
			{
				return new MvxFragmentPresentationAttribute 
				{ 
					ActivityHostViewModelType = typeof(MainMenuFragmentHostViewModel), 
					FragmentContentId = Resource.Id.content_frame, 
					ViewModelType = typeof(MerchantsViewModel), 
					ViewType = typeof(MerchantsFragment)
				};
			}

			return new MvxFragmentPresentationAttribute 
			{ 
				ActivityHostViewModelType = typeof(MainMenuFragmentHostViewModel), 
				FragmentContentId = Resource.Id.content_frame,
				AddToBackStack = true
			};
		}

		public bool Close(Type viewType, IMvxViewModel toViewModel)
		{
			// The arguments are not used: whatever FragmentActivity is on top pops one entry, and
			// false is returned when none is found.
			if (Mvx.IoCProvider.TryResolve(out IMvxAndroidCurrentTopActivity topActivityProvider)
				&& topActivityProvider.Activity is FragmentActivity activity)
			{
				activity.SupportFragmentManager.PopBackStack();
				return true;
			}
			return false;
		}
	}
}
