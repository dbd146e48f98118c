using Android.Widget;
using Android.Content.Res;
using Microcharts;
using MvvmCross.Base;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.Linq.Expressions;

using Android.OS;
using Android.Runtime;
using Android.Views;
using Caldavex.Core.Droid.Binding;
using Caldavex.Core.Droid.Custom.Adapters;
using Caldavex.Core.Droid;
using Caldavex.Core.Droid.ViewModels;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Profile.Common.Models;
using Caldavex.Module.Profile.Droid.Views;
using Caldavex.Module.Profile.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core;
using MvvmCross.Ioc;
using Microcharts.Droid;
using Caldavex.Core.Models.Settings;
using Lormenix.Core.Helpers;
using Lormenix.Core.Models;
using Microsoft.Extensions.Logging;
using Lormenix.Core.Services;
using MvvmCross.ViewModels;
using Button = Android.Widget.Button;
using MenuInflater = Android.Views.MenuInflater;
using Lormenix.Core.ViewModels;
using Caldavex.Module.Profile.Common.Enums;
using ClientInfo = Lormenix.Core.Models.ClientInfo;
using ClientInfoModel = Caldavex.Module.Profile.Common.Models.ClientInfoModel;
using AndroidX.Core.Content;
using Caldavex.Core.Droid.Custom.Controls;
using Xamarin.Essentials;
using Color = Android.Graphics.Color;
using AndroidResource = Android.Resource;
using ZXing.Mobile;
using Caldavex.Core;
using static Android.Widget.AdapterView;
using Lormenix.Core;
using Lormenix.Core.ViewModels.Items;
using Caldavex.Core.Helper;
using static Android.Provider.ContactsContract;

namespace Lormenix.Droid.Views
{
    /// <summary>
    /// Adds no members, so all behavior comes from ProfileCardOldFragment. The Register attribute
    /// fixes the Java-side class name as MagProfileCardFragment, so anything that looks the class
    /// up by that name finds this type even if the C# class is moved or renamed.
    /// </summary>
    [Register("MagProfileCardFragment")]
    public class MagProfileCardFragment : ProfileCardOldFragment
    {
    }
}
