/*
 * Sets up shared-element transitions for fragments. One method gives a fragment the platform Move
 * transition for shared elements on enter and on return. The other reads view-to-transition-name
 * pairs from a bundle and applies those names to views under a given view. Both methods return
 * early below Lollipop, where these transition APIs do not exist.
 */
using Android.Content.Res;
using Android.Transitions;
using AndroidX.Fragment.App;

namespace Caldavex.Core.Droid.Extensions
{  
    using System;
    using Android.OS;
    using Android.Views;

    public static class TargetSharedElementsAnimationExtension
    {
        public static void SetMoveAnimationForSharedElementsSupport(this Fragment fragment)
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.Lollipop)
                return;

            fragment.SharedElementEnterTransition = TransitionInflater.From(fragment.Activity).InflateTransition(Android.Resource.Transition.Move);
            fragment.SharedElementReturnTransition = TransitionInflater.From(fragment.Activity).InflateTransition(Android.Resource.Transition.Move);
        }

        public static void SetSharedElementsByIdSupport(this Bundle bundle, View view)
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.Lollipop)
                return;

            // The value under this key is a list like "photo:hero|title:caption": pairs split by
            // '|', each holding a view id name and a transition name split by ':'.
            if (!bundle.ContainsKey("__sharedElementsKey"))
                return;

            var sharedElementsFromArgs = bundle.GetString("__sharedElementsKey");
            if (string.IsNullOrWhiteSpace(sharedElementsFromArgs))
                return;

            Resources resources = view.Context.Resources;
            foreach (var sharedElementIndication in sharedElementsFromArgs.Split('|'))
            {
                string[] indicationParts = sharedElementIndication.Split(':');
                // An entry without a ':' is skipped; anything after a second ':' is ignored.
                if (indicationParts.Length < 2)
                    continue;

                string viewId = indicationParts[0];
                string elementShareName = indicationParts[1];
                // The view id is resolved from its resource name at run time, so the bundle can
                // name ids without compiled constants.
                var idOfView = resources.GetIdentifier(viewId, "id", view.Context.PackageName);

                // FindViewById searches the given view and its descendants, so each named view
                // must lie inside that view.
                AndroidX.Core.View.ViewCompat.SetTransitionName(view.FindViewById(idOfView), elementShareName);
            }
        }
    }
}
