/*
 * Gives the inherited profile card fragment a Java-visible type name of its own and adds no
 * members, so all of its behavior comes from ProfileCardOldFragment.
 */
using Android.Widget;
using Android.Content.Res;
using Microcharts;
using MvvmCross.Base;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.Linq.Expressions;

using Android.OS;
using Android.Runtime;
using Android.Views;
using Caldavex.Core.Droid.Custom.Adapters;
using Caldavex.Core.Droid;
using Caldavex.Core.Droid.ViewModels;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Profile.Droid.Views;
using Caldavex.Module.Profile.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core;
using Microcharts.Droid;
using Microsoft.Extensions.Logging;
using MvvmCross.ViewModels;
using Button = Android.Widget.Button;
using MenuInflater = Android.Views.MenuInflater;
using Lormenix.Core.ViewModels;
using AndroidX.Core.Content;
using Xamarin.Essentials;
using Color = Android.Graphics.Color;
using AndroidResource = Android.Resource;
using ZXing.Mobile;
using Caldavex.Core;
using static Android.Widget.AdapterView;
using Lormenix.Core;

namespace Lormenix.Droid.Views
{
    /// <summary>
    /// The Register name is the Java class name Android uses for this type, for example when a
    /// fragment is recreated by class name.
    /// </summary>
    [Register("MagProfileCardFragment")]
    public class MagProfileCardFragment : ProfileCardOldFragment
    {
    }
}
