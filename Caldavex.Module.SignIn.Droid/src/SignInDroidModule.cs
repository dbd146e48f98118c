/*
 * Registers the sign-in module's Android pieces with the MvvmCross IoC container when the plugin
 * loads: a configurator singleton, the view-model-to-view type map and the fragment presentation
 * attributes. The view and presentation registrations sit in callbacks that run once the views
 * container and the presentation-attribute container are registered, so Load does not need those
 * services to exist yet. Both fragment screens are shown inside the activity for
 * SignInFragmentHostViewModel, in its fragment_container.
 */
using Caldavex.Core.Droid.Presenters.Interfaces;
using Caldavex.Core.Modules;
using Caldavex.Module.SignIn.Droid.Configs;
using Caldavex.Module.SignIn.Droid.ViewModel;
using Caldavex.Module.SignIn.Droid.Views;
using Caldavex.Module.SignIn.ViewModels;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin;
using MvvmCross.Views;
using System;
using System.Collections.Generic;

namespace Caldavex.Module.SignIn.Droid
{
	[Android.Runtime.Preserve(AllMembers = true)]
	public class SignInDroidModule : ILxPlatformModule<SignInModule>, IMvxPlugin
	{

		public void InitializeModule(SignInModule module)
		{
			
		}

		public void Load()
		{
			#region Регистрация конфигуратора модуля на платформе

			// The configurator is built on first resolve rather than here.
			Mvx.IoCProvider.LazyConstructAndRegisterSingleton<SignInDroidConfigurator, SignInDroidConfigurator>();

			#endregion

			#region Регистрация ViewModel > View

			Mvx.IoCProvider.CallbackWhenRegistered<IMvxViewsContainer>(container =>
			{
				var viewModelViewTypeMap = new Dictionary<Type, Type>
				{
					{
						typeof(SignInFragmentHostViewModel), typeof(SignInActivity)
					},
					{
						typeof(SignInViewModel), typeof(SignInFragment)
					},
					{
						typeof(SignInConfirmCodeViewModel), typeof(SignInConfirmCodeFragment)
					}
				};
				// This lets the view lookup find the Android class to create for each of the three
				// view models.
				container.AddAll(viewModelViewTypeMap);
			});

			#endregion

			Mvx.IoCProvider.CallbackWhenRegistered<IPresentationAttributeContainer>(container =>
			{
				// AddToBackStack means Back pops this fragment and restores whatever
				// fragment_container held before it.
				container.Register(typeof(SignInConfirmCodeViewModel), new MvxFragmentPresentationAttribute
				{
					ActivityHostViewModelType = typeof(SignInFragmentHostViewModel),
					FragmentContentId = Resource.Id.fragment_container,
					ViewModelType = typeof(SignInConfirmCodeViewModel),
					ViewType = typeof(SignInConfirmCodeFragment),
					AddToBackStack = true,
				});
				// With no AddToBackStack, this fragment is shown without a back-stack entry of its
				// own.
				container.Register(typeof(SignInViewModel), new MvxFragmentPresentationAttribute
				{
					ActivityHostViewModelType = typeof(SignInFragmentHostViewModel),
					FragmentContentId = Resource.Id.fragment_container,
					ViewModelType = typeof(SignInViewModel),
					ViewType = typeof(SignInFragment),
				});
			});
		}
	}
}
