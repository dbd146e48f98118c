/*
 * Runs a bound command when the keyboard's Done action fires in a text field.
 */
using Android.Runtime;
using Android.Views.InputMethods;
using Android.Widget;
using MvvmCross.Commands;

namespace Caldavex.Core.Droid.Custom.Listeners
{
    public class EnterActionListener : Java.Lang.Object, TextView.IOnEditorActionListener
    {
        public EnterActionListener(IMvxCommand command)
        {
            Command = command;
        }

        private IMvxCommand Command { get; }

        public bool OnEditorAction(TextView v, [GeneratedEnum] ImeAction actionId, Android.Views.KeyEvent e)
        {
            // Other actions return false, so the text view keeps its default handling for them.
            if (actionId != ImeAction.Done)
                return false;

            // The action counts as handled even when no command was given.
            Command?.Execute();
            return true;
        }
    }
}
