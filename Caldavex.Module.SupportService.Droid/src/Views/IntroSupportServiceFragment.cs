/*
 * Declares the intro support fragment, which shows the support intro layout for
 * IntroSupportServiceViewModel.
 */
using Android.Runtime;
using AndroidX.Fragment.App;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.SupportService.Droid.Facades;
using Caldavex.Module.SupportService.ViewModels;
using Caldavex.Module.SupportService.ViewModels.Interfaces;
using MvvmCross.ViewModels;
using Caldavex.Core.Presenters.Attributes;

namespace Caldavex.Module.SupportService.Droid.Views
{
    /// <summary>
    /// The facade decides how this fragment is presented, and Register fixes the Java class name
    /// the fragment gets.
    /// </summary>
    [PresentationFacade(typeof(IntroSupportPresentationFacade))]
    [Register("IntroSupportServiceFragment")]
    [MvxViewFor(typeof(IntroSupportServiceViewModel))]
    public class IntroSupportServiceFragment : BaseFragment<IIntroSupportServiceViewModel>
    {
        protected override int FragmentId => Resource.Layout.support_service_intro_view;
    }
}
