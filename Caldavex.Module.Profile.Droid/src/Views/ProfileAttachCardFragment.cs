/*
 * Card-attaching screen with no logic of its own. It pairs the base fragment with the attach-card
 * view model interface and names the layout resource to show.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Caldavex.Core;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Helpers;
using Caldavex.Core.Extensions;
using Caldavex.Module.Profile.ViewModels;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Profile.Droid.Views
{
    [Register("ProfileAttachCardFragment")]
    public class ProfileAttachCardFragment : BaseFragment<IProfileAttachCardViewModel>
    {
        public ProfileAttachCardFragment()
        {
        }

        /// <summary>
        /// Runtime constructor for wrapping an existing Java object; it forwards to the base.
        /// </summary>
        protected ProfileAttachCardFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Layout resource this screen hands to the base class.
        /// </summary>
        protected override int FragmentId => Resource.Layout.profile_attach_card_view;
    }
}
