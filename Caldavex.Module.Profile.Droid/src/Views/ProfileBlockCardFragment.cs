/*
 * Card-blocking screen that only ties the block-card view model interface to its layout resource;
 * all other behaviour is inherited from the base fragment.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Webkit;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Helpers;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Profile.Droid.Views
{
    [Register("ProfileBlockCardFragment")]
    public class ProfileBlockCardFragment : BaseFragment<IProfileBlockCardViewModel>
    {
        public ProfileBlockCardFragment()
        {
        }

        /// <summary>
        /// The runtime calls this to wrap an existing Java instance.
        /// </summary>
        protected ProfileBlockCardFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override int FragmentId => Resource.Layout.profile_block_card_view;
    }
}
