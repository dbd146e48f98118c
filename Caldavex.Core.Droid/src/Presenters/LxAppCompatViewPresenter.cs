/*
 * Extends the MvvmCross Android presenter so view models can be shown through a presentation
 * facade, through attributes registered at runtime, or through the attributes declared on view
 * types, in that order. Show fills in the chosen attribute's view model and view types, then
 * dispatches to the action the base presenter keeps for that attribute type. Closing tries the
 * facade first, and closing with an empty back stack finishes the activity. Fragment shows swap
 * the main-host proxy type for the concrete host view model. Each fragment change is reported to
 * the current activity when that activity is a fragment host, and each change gets fixed fade and
 * popup animations.
 */
using Android.OS;
using AndroidX.Fragment.App;
using Caldavex.Core.Extensions;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.Droid.Presenters.Interfaces;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Core.Presenters.Interfaces;
using Caldavex.Core.Droid.ViewModels;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Droid.Interfaces;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Attributes;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Caldavex.Core.Droid.Presenters
{
    public class LxAppCompatViewPresenter : MvxAndroidViewPresenter, IPresentationAttributeContainer
    {
        private bool? _isGreaterLollipop;
        /// <summary>
        /// Attributes registered at runtime, keyed by view model type; created lazily on first
        /// access through PresentationAttributes.
        /// </summary>
        private IDictionary<Type, MvxBasePresentationAttribute> _presentationAttributes;
        private ILogger _logger;
        /// <summary>
        /// Created on first use from the ILoggerFactory resolved through MvvmCross IoC.
        /// </summary>
        private ILogger Logger => _logger ?? (_logger = Mvx.IoCProvider.Resolve<ILoggerFactory>().CreateLogger(nameof(LxAppCompatViewPresenter)));

        protected IDictionary<Type, MvxBasePresentationAttribute> PresentationAttributes => _presentationAttributes ?? (_presentationAttributes = new Dictionary<Type, MvxBasePresentationAttribute>());

        public LxAppCompatViewPresenter(IEnumerable<Assembly> androidViewAssemblies) : base(androidViewAssemblies)
        {
        }

        /// <summary>
        /// Computed once and then cached; API level 21 is Lollipop, so this is true on Lollipop and
        /// later.
        /// </summary>
        private bool IsGreaterLollipop => _isGreaterLollipop ?? (_isGreaterLollipop = (int)Build.VERSION.SdkInt >= 21).Value;

        public void Register(Type viewModelType, MvxBasePresentationAttribute presentationAttribute)
        {
            // A later registration for the same view model type replaces the earlier one.
            PresentationAttributes[viewModelType] = presentationAttribute;
        }

        public MvxBasePresentationAttribute Resolve(Type type)
        {
            // Matches registered attributes by their ViewType rather than by the dictionary key.
            // If none matches, the default pair yields a null Value and the attribute declared on
            // the type itself is used. With several matches, the first in dictionary enumeration
            // order wins.
            return PresentationAttributes
                       .FirstOrDefault(x => x.Value.ViewType == type).Value
                   ?? type.GetBasePresentationAttribute();
        }

        public override Task<bool> Show(MvxViewModelRequest request)
        {
            MvxBasePresentationAttribute attribute;
            try
            {
                // A facade-built attribute takes priority. A KeyNotFoundException from either
                // lookup makes Show return false instead of throwing.
                attribute = GetPresentationFacadeAttribute(request) ?? GetPresentationAttribute(request);
            }
            catch (KeyNotFoundException)
            {
                return Task.FromResult(false);
            }
            // The request's view model type always overwrites the attribute's. The view type is
            // re-read from the views container whenever one is registered.
            attribute.ViewModelType = request.ViewModelType;
            if (Mvx.IoCProvider.TryResolve(out IMvxViewsContainer viewsContainer))
            {
                try
                {
                    attribute.ViewType = viewsContainer.GetViewType(request.ViewModelType);
                }
                catch (KeyNotFoundException _)
                {
                    return Task.FromResult(false);
                }
            }

            var attributeType = attribute.GetType();

            // An attribute type with no registered action throws, unlike the lookup failures
            // above, which return false.
            if (!AttributeTypesToActionsDictionary.TryGetValue(attributeType, out var attributeAction))
            {
                throw new KeyNotFoundException(
                    $"The type {attributeType.Name} is not configured in the presenter dictionary");
            }

            if (attributeAction.ShowAction == null)
            {
                throw new NullReferenceException(
                    $"{nameof(attributeAction.ShowAction)} is null for attribute: {attributeType.Name}");
            }

            return attributeAction.ShowAction(attribute.ViewType, attribute, request);
        }

        public override MvxBasePresentationAttribute GetPresentationAttribute(MvxViewModelRequest request)
        {
            // A registered attribute overrides the view's declared attributes for the same view
            // model type.
            if (!PresentationAttributes.ContainsKey(request.ViewModelType))
            {
                return base.GetPresentationAttribute(request);
            }

            var attribute = PresentationAttributes[request.ViewModelType];

            return attribute;
        }

        public override Task<bool> Close(IMvxViewModel viewModel)
        {
            var viewType = ViewsContainer.GetViewType(viewModel.GetType());
            var presentationFacade = this.GetPresentationFacadeOrNull(viewType);

            // Only a facade that reports success ends the close here; a false result or no facade
            // falls through to the base close.
            if (presentationFacade?.Close(viewType, viewModel) == true)
            {
                return Task.FromResult(true);
            }

            return base.Close(viewModel);
        }

        protected override bool TryPerformCloseFragmentTransaction(FragmentManager fragmentManager, MvxFragmentPresentationAttribute fragmentAttribute)
        {
            // With nothing on the back stack there is no fragment to pop, so the whole current
            // activity is finished and the close counts as handled.
            if (fragmentManager.BackStackEntryCount == 0)
            {
                CurrentActivity.Finish();
                return true;
            }
            return base.TryPerformCloseFragmentTransaction(fragmentManager, fragmentAttribute);
        }

        protected override Task<bool> ShowFragment(Type view, MvxFragmentPresentationAttribute attribute, MvxViewModelRequest request)
        {
            // Must run before the base call so the base sees the concrete host view model type,
            // not the proxy.
            CheckActivityHostViewModelType(attribute);
            return base.ShowFragment(view, attribute, request);
        }

        protected override Task<bool> ShowViewPagerFragment(Type view, MvxViewPagerFragmentPresentationAttribute attribute, MvxViewModelRequest request)
        {
            CheckActivityHostViewModelType(attribute);
            return base.ShowViewPagerFragment(view, attribute, request);
        }

        protected override Task<bool> ShowTabLayout(Type view, MvxTabLayoutPresentationAttribute attribute, MvxViewModelRequest request)
        {
            CheckActivityHostViewModelType(attribute);

            // When the tab host view model maps to a fragment whose first generic argument
            // implements IBaseTabsHostViewModel, that fragment is shown instead and left to
            // display the child tabs. In that case the base tab layout path is skipped and true is
            // returned.
            if (attribute.ActivityHostViewModelType != null)
            {
                var viewType = ViewsContainer.GetViewType(attribute.ActivityHostViewModelType);
                if (viewType.IsSubclassOf(typeof(Fragment)))
                {
                    var viewModelType = viewType.GetGenericArguments().FirstOrDefault();

                    if (typeof(IBaseTabsHostViewModel).IsAssignableFrom(viewModelType))
                    {
                        ShowFragment(viewType, new MvxFragmentPresentationAttribute(), MvxViewModelRequest.GetDefaultRequest(attribute.ActivityHostViewModelType));
                        Logger.LogTrace("ActivityHostViewModelType для табов является фрагмент, поэтому показываем его. Ему также делегируем отображение дочерних фрагментов");
                        return Task.FromResult(true);
                    }
                }
            }

            return base.ShowTabLayout(view, attribute, request);
        }

        protected virtual void CheckActivityHostViewModelType(MvxFragmentPresentationAttribute attribute)
        {
            // Only the MainFragmentHostViewModel.Proxy marker is rewritten; any other host type is
            // left as is.
            if (attribute.ActivityHostViewModelType != typeof(MainFragmentHostViewModel.Proxy))
            {
                return;
            }

            // The proxy is created only to run its search. The type it returns, which the proxy
            // caches, becomes this attribute's host view model type.
            var mainFragmentHostVmProxy = (MainFragmentHostViewModel.Proxy)Activator.CreateInstance(attribute.ActivityHostViewModelType);
            attribute.ActivityHostViewModelType = mainFragmentHostVmProxy.SearchFragmentHostViewModel();
        }

        /// <summary>
        /// Returns null when no facade exists for the view or the facade builds no attribute.
        /// Otherwise it fills in missing view and view model types without overriding ones the
        /// facade set.
        /// </summary>
        protected virtual MvxBasePresentationAttribute GetPresentationFacadeAttribute(MvxViewModelRequest request)
        {
            var viewType = ViewsContainer.GetViewType(request.ViewModelType);
            var presentationFacade = this.GetPresentationFacadeOrNull(viewType);

            var attribute = presentationFacade?.BuildPresentationAttribute(viewType, request);

            if (attribute == null)
            {
                return null;
            }

            if (attribute.ViewType == null)
            {
                attribute.ViewType = viewType;
            }

            if (attribute.ViewModelType == null)
            {
                attribute.ViewModelType = request.ViewModelType;
            }

            return attribute;
        }

        protected override void OnBeforeFragmentChanging(FragmentTransaction ft, Fragment fragment, MvxFragmentPresentationAttribute attribute, MvxViewModelRequest request)
        {
            // The host activity sees the transaction before the animations below are assigned, so
            // any animations on the attribute at that point are overwritten.
            if (CurrentActivity is IFragmentHostActivity fragmentHostActivity)
            {
                fragmentHostActivity.OnBeforeFragmentChanging(ft, fragment, attribute);
            }

            attribute.EnterAnimation = Resource.Animation.abc_fade_in;
            attribute.ExitAnimation = Resource.Animation.abc_fade_out;
            attribute.PopEnterAnimation = Resource.Animation.abc_popup_enter;
            attribute.PopExitAnimation = Resource.Animation.abc_popup_exit;

            base.OnBeforeFragmentChanging(ft, fragment, attribute, request);
        }

        /// <summary>
        /// Follows the same pattern as OnFragmentPopped: notify a fragment-host activity, then run
        /// the base behaviour.
        /// </summary>
        protected override void OnFragmentChanged(FragmentTransaction ft, Fragment fragment, MvxFragmentPresentationAttribute attribute, MvxViewModelRequest request)
        {
            if (CurrentActivity is IFragmentHostActivity fragmentHostActivity)
            {
                fragmentHostActivity.OnFragmentChanged(ft, fragment, attribute);
            }

            base.OnFragmentChanged(ft, fragment, attribute, request);
        }

        protected override void OnFragmentPopped(FragmentTransaction ft, Fragment fragment, MvxFragmentPresentationAttribute attribute)
        {
            if (CurrentActivity is IFragmentHostActivity fragmentHostActivity)
            {
                fragmentHostActivity.OnFragmentPopped(ft, fragment, attribute);
            }

            base.OnFragmentPopped(ft, fragment, attribute);
        }
    }
}
