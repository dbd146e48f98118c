/*
 * Defines the main fragment host view model and a Proxy that stands in for it in presentation
 * attributes. The presenter replaces the proxy with the concrete type the Proxy finds.
 */
using Caldavex.Core.ViewModels.Base;
using System;
using System.Collections.Concurrent;
using AndroidX.Core.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.RecyclerView.Widget;
using Java.Util;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.Localization;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace Caldavex.Core.Droid.ViewModels
{
    public class MainFragmentHostViewModel : FragmentHostViewModel
    {
        public class Proxy
        {
            private static WeakReference<Type> mainFragmentHostVmWeakReference;

            /// <summary>
            /// Returns the cached type while the weak reference still holds it. Otherwise it tries
            /// each individual view type of MainFragmentHostViewModel and takes the first one the
            /// views container maps to a view; a throwing GetViewType counts as no mapping. Only a
            /// found type is cached, so the base-type fallback is searched again on every call.
            /// Without a views container, the base type is returned at once.
            /// </summary>
            public Type SearchFragmentHostViewModel()
            {
                if (mainFragmentHostVmWeakReference != null
                    && mainFragmentHostVmWeakReference.TryGetTarget(out Type mainFragmentHostVm))
                {
                    return mainFragmentHostVm;
                }

                if (!Mvx.IoCProvider.TryResolve(out IMvxViewsContainer viewsContainer))
                {
                    return typeof(MainFragmentHostViewModel);
                }

                Type foundViewType = null;

                foreach (Type viewModelType in typeof(MainFragmentHostViewModel).FindIndividualViewTypes())
                {
                    try
                    {
                        var _ = viewsContainer.GetViewType(viewModelType);
                        foundViewType = viewModelType;
                        break;
                    }
                    catch
                    {
                    }
                }

                if (foundViewType != null)
                {
                    mainFragmentHostVmWeakReference = new WeakReference<Type>(foundViewType);
                }

                return foundViewType ?? typeof(MainFragmentHostViewModel);
            }
        }
    }
}
