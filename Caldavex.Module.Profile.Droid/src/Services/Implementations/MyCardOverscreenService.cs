/*
 * Shows a floating card button over the top activity's screen while the signed-in user qualifies
 * for it, and opens the barcode screen when it is tapped. Two triggers lead into HandleAction: an
 * authorization message from the MvvmCross messenger, and the resume of an eligible activity. Both
 * are hooked up only when the configuration enables the button. HandleAction reuses a button
 * already attached to the activity's content view, or inflates and attaches a new one. Otherwise
 * it toggles the button's visibility. The cardButtonLayout field holds the most recently found or
 * inflated button and is shared across activities.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Google.Android.Material.FloatingActionButton;
using Caldavex.Core.Messages;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Module.Profile.Droid.Configs;
using Caldavex.Module.Profile.Droid.Views;
using Caldavex.Module.Profile.ViewModels;
using MvvmCross;
using MvvmCross.Core;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Profile.Droid.Services.Implementations
{
    public class MyCardOverscreenService : IMyCardOverscreenService
    {
        /// <summary>
        /// Read on every activity resume so the button reflects whoever is signed in at that
        /// moment.
        /// </summary>
        private ICurrentUserContext UserContext { get; }

        /// <summary>
        /// Held in a field because an MvvmCross subscription ends once its token is disposed or
        /// collected.
        /// </summary>
        private readonly MvxSubscriptionToken authToken;
        /// <summary>
        /// Can still point at an earlier activity's button when the current top activity has none.
        /// </summary>
        private View cardButtonLayout;
        /// <summary>
        /// When the button is disabled in configuration, nothing is subscribed and the service
        /// stays inert.
        /// </summary>
        public MyCardOverscreenService(ICurrentUserContext currentUserContext, ProfileDroidConfigurator profileDroidConfigurator, IMvxAndroidActivityLifetimeListener activityLifetimeListener)
        {
            UserContext = currentUserContext;
            if (profileDroidConfigurator.Configuration.OverscreenButtonEnabled)
            {
                authToken = Mvx.IoCProvider.Resolve<IMvxMessenger>().Subscribe<AuthorizationMessage>(HandleAuthMessage);
                activityLifetimeListener.ActivityChanged += Handle_ActivityChanged;
            }
        }

        void HandleAuthMessage(AuthorizationMessage msg)
        {
            HandleAction(msg.User);
        }

        void HandleAction(CaldavexUser user)
        {
            var visibility = GetCardButtonVisibility(user);
            var activity = GetActivity();
            // Null when there is no top activity or its content view holds no button.
            var existingLayout = FindCardButtonLayout(activity);
            if (existingLayout != null)
            {
                // Adopted so the visibility toggle below acts on the button of the current
                // activity.
                cardButtonLayout = existingLayout;
            }
            // Inflates when the top activity's content view does not hold a button yet, since each
            // activity instance has its own content view. Otherwise it only toggles the existing
            // button, which also hides it on sign-out.
            if (existingLayout == null && visibility)
            {
                InflateCardButtonLayout(activity);
            }
            else if (cardButtonLayout != null)
            {
                // With no button in the current activity and visibility false, this hides the
                // stored layout, which may belong to an earlier activity.
                cardButtonLayout.Visibility = visibility ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        bool GetCardButtonVisibility(CaldavexUser user)
        {
            // Examples: an authenticated user with IfExistCards set and two cards and no virtual
            // card gives false; the same user with one card gives true; any VirtualCard gives true
            // whatever the card count. Cards is read only when IfExistCards is true.
            return user != null && user.IsAuth && ((user.IfExistCards && user.Cards.Count == 1) || user.VirtualCard != null);
        }

        void InflateCardButtonLayout(Activity activity)
        {
            // Setup-monitor activities and the barcode screen, which the button itself opens,
            // never get the button.
            if (!IsRightActivityType(activity)) return;
            // The view tree may only be changed on the UI thread, and the messenger may deliver on
            // another thread.
            activity.RunOnUiThread(() =>
            {
                // ищем ViewGroup android:id="@android:id/content", которая является главным контроллом на любом экране
                if (activity.Window.DecorView.FindViewById(Android.Resource.Id.Content) is FrameLayout root)
                {
                    var inflater = activity.LayoutInflater;
                    // расширяем seporate layout с кнопкой, адаптируем под контекст экрана
                    cardButtonLayout = inflater.Inflate(Resource.Layout._include_card_button_layout, null);
                    // добавляем расширенный layout в главный контрол
                    var cardButton = cardButtonLayout.FindViewById<FloatingActionButton>(Resource.Id.cardButton);
                    cardButton.Click += OnButtonClick;
                    // Added as a direct child of content, which is exactly the position
                    // FindCardButtonLayout requires when it looks the button up later.
                    root.AddView(cardButtonLayout);
                }
            });
        }

        Activity GetActivity()
        {
            return Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
        }

        View FindCardButtonLayout(Activity activity)
        {
            // Uses the same content root that InflateCardButtonLayout attaches to.
            var root = activity?.Window?.DecorView?.FindViewById(Android.Resource.Id.Content);
            var view = root?.FindViewById(Resource.Id.cardButton);
            while (view != null && view.Parent is View parent && parent != root) view = parent;
            // Anything not hanging directly under content is treated as absent, so a new layout
            // would be inflated.
            return view != null && view.Parent == root ? view : null;
        }

        void OnButtonClick(object sender, EventArgs e)
        {
            var activity = GetActivity();
            activity.StartActivity(GetBarcodeIntent());
            // Replaces the default activity transition with a fade.
            activity.OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
        }

        Intent GetBarcodeIntent()
        {
            // The view-model request is translated into an Android intent so that MvvmCross builds
            // the barcode activity's intent itself.
            var request = MvxViewModelRequest.GetDefaultRequest(typeof(ProfileBarcodeViewModel));
            if (Mvx.IoCProvider.TryResolve(out IMvxAndroidViewModelRequestTranslator requestTranslator))
            {
                return requestTranslator.GetIntentFor(request);
            }
            // Null when no request translator is registered.
            return null;
        }

        bool IsRightActivityType(Activity activity)
        {
            return !(activity is IMvxSetupMonitor || activity is ProfileBarcodeActivity);
        }

        void Handle_ActivityChanged(object sender, MvxActivityEventArgs e)
        {
            // Acting only on resume means that returning to any eligible activity re-evaluates the
            // button for the current user.
            if (IsRightActivityType(e.Activity) && e.ActivityState == MvxActivityState.OnResume)
            {
                HandleAction(UserContext.CurrentUser);
            }
        }
    }
}
