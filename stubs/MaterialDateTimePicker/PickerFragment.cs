// Stand-in for the picker library's dialog fragments (not served here): the cancel listener, and the dialog the phone shows and types the picked value into.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Com.Calrario.MaterialDateTimePicker
{
	// What the date and the time dialog share. Both extend androidx's AppCompatDialogFragment, whose half of the
	// object is the managed peer.
	internal abstract class PickerFragment
	{
		private object onCancelListener;

		public void setOnCancelListener(object listener) => onCancelListener = listener;

		public Dialog onCreateDialog(object savedInstanceState) => new PickerDialog(((AndroidX.Fragment.App.Fragment)JavaVM.PeerOf(this)).Activity, this);

		public void onCancel(object dialog)
		{
			if (onCancelListener != null)
				JavaVM.Call(onCancelListener, "onCancel.(Landroid/content/DialogInterface;)V", dialog);
		}

		// What is picked and from what range, the value shown, and picking a typed value (false when refused).
		internal abstract string Message { get; }
		internal abstract string Shown { get; }
		internal abstract bool Pick(string text);

		protected static string Range(string min, string max) =>
			min == null && max == null ? "" : $" ({(min + " ..").TrimStart()}{(" " + max).TrimEnd()})";
	}

	// The picker on the phone's screen. The phone types a value (Enter); a value that does not parse or is out of
	// range is refused and the dialog stays, else the listener gets it and the dialog closes. OK picks the value shown.
	internal sealed class PickerDialog : Dialog
	{
		private readonly PickerFragment picker;

		public PickerDialog(Context context, PickerFragment picker) : base(context)
		{
			this.picker = picker;
		}

		internal override string Message => picker.Message;
		internal override IReadOnlyList<(string Text, Action Press)> Buttons => new (string, Action)[] { ("Cancel", Cancel), ("OK", () => Enter(picker.Shown)) };

		internal override bool Enter(string text)
		{
			if (!IsShowing || !picker.Pick(text))
				return false;
			Dismiss();
			return true;
		}
	}
}
