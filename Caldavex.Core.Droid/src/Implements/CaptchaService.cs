/*
 * Asks the user to solve a captcha by showing a CaptchaDialog for the URL on the top activity. The
 * dialog's two callbacks are turned into a single awaited string result.
 */
using System;
using System.Threading.Tasks;
using AndroidX.Fragment.App;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Services.Interfaces;
using MvvmCross;
using MvvmCross.Platforms.Android;

namespace Caldavex.Core.Droid.Implements
{
    public class CaptchaService : ICaptchaService
    {
        public async Task<string> RequestRecaptcha(string captchaUrl)
        {
            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as AndroidX.AppCompat.App.AppCompatActivity;
            
            var taskResult = new TaskCompletionSource<string>();
            // The first callback completes the task with the dialog's value. The second completes
            // it with an empty string, and TrySetResult makes it do nothing if a value has already
            // arrived.
            new CaptchaDialog(captchaUrl, taskResult.SetResult, _ => taskResult.TrySetResult(""))
                .Show(activity?.SupportFragmentManager, "captcha");

            // The await lasts until one of the dialog callbacks completes the task; nothing here
            // times it out.
            return await taskResult.Task;
        }
    }
}
