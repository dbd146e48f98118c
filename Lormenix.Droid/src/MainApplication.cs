using System;
using Android.App;
using Android.Runtime;
using Lormenix.Core;
using MvvmCross.Platforms.Android.Views;

namespace Lormenix.Droid
{
    /// <summary>
    /// The app's process: it registers the setup, which runs when the first activity starts.
    /// </summary>
    [Application]
    public class MainApplication : MvxAndroidApplication<Setup, CoreApp>
    {
        public MainApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
