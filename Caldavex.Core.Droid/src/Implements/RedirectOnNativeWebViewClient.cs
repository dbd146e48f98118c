using System;
using Caldavex.Core.Helpers.Interfaces;
using MvvmCross;
using MvvmCross.Platforms.Android;

namespace Caldavex.Core.Droid.Implements
{
    public partial class RedirectOnNativeWebViewClient
    {
        public RedirectOnNativeWebViewClient(IMvxAndroidCurrentTopActivity topActivity) : base(topActivity)
        {
            _lazyWebBrowserTaskHelper = new Lazy<IWebBrowserTaskHelper>(() => Mvx.IoCProvider.Resolve<IWebBrowserTaskHelper>());
        }
    }
}
