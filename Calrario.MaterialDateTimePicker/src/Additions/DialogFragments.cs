using System;
using Android.Runtime;
using Java.Interop;

// Added: the DialogFragment methods the two Java dialogs override (the dialog they show, and cancel reaching the
// cancel listener), which the generated sources lack.
namespace Calrario.MaterialDateTimePicker.Date {
	public partial class DatePickerDialog {
		[Register ("onCreateDialog", "(Landroid/os/Bundle;)Landroid/app/Dialog;", "")]
		public override unsafe global::Android.App.Dialog OnCreateDialog (global::Android.OS.Bundle savedInstanceState)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (savedInstanceState == null ? IntPtr.Zero : savedInstanceState.Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onCreateDialog.(Landroid/os/Bundle;)Landroid/app/Dialog;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Android.App.Dialog> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("onCancel", "(Landroid/content/DialogInterface;)V", "")]
		public override unsafe void OnCancel (global::Android.Content.IDialogInterface dialog)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (dialog == null ? IntPtr.Zero : ((global::Java.Lang.Object) dialog).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onCancel.(Landroid/content/DialogInterface;)V", this, __args);
		}
	}
}

namespace Calrario.MaterialDateTimePicker.Time {
	public partial class TimePickerDialog {
		[Register ("onCreateDialog", "(Landroid/os/Bundle;)Landroid/app/Dialog;", "")]
		public override unsafe global::Android.App.Dialog OnCreateDialog (global::Android.OS.Bundle savedInstanceState)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (savedInstanceState == null ? IntPtr.Zero : savedInstanceState.Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onCreateDialog.(Landroid/os/Bundle;)Landroid/app/Dialog;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Android.App.Dialog> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("onCancel", "(Landroid/content/DialogInterface;)V", "")]
		public override unsafe void OnCancel (global::Android.Content.IDialogInterface dialog)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (dialog == null ? IntPtr.Zero : ((global::Java.Lang.Object) dialog).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onCancel.(Landroid/content/DialogInterface;)V", this, __args);
		}
	}
}
