/*
 * Phone-change screen with no logic of its own. It pairs the base fragment with the phone view
 * model interface and supplies the contact phone-change layout resource.
 */
using System;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Google.Android.Material.FloatingActionButton;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.Extensions;
using Caldavex.Module.Profile.ViewModels;
using Caldavex.Module.Profile.ViewModels.Elements;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.ViewModels;
using Caldavex.PublicApi.SDK;
using AndroidX.ConstraintLayout.Widget;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Caldavex.Module.Profile.Droid.Views
{
	[Register("ProfilePhoneFragment")]
	public class ProfilePhoneFragment : BaseFragment<IProfilePhoneViewModel>
	{
		public ProfilePhoneFragment()
		{
		}

		/// <summary>
		/// The runtime uses this when it wraps an existing Java instance; it only forwards the
		/// handle.
		/// </summary>
		protected ProfilePhoneFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Layout resource this screen hands to the base class.
		/// </summary>
		protected override int FragmentId => Resource.Layout.profile_contact_change_phone_view;
	}
}
