/*
 * Wraps the Java enum nested in the dialog as AppVersion, the type read and written by the
 * dialog's Version property. Version1 and Version2 fetch the enum's two constants through JNI
 * static field access on every read. ValueOf and Values call the enum's static valueOf and values
 * methods. All of them share _members to find field and method IDs. Instances are only obtained
 * from Java; the constructor is internal and only wraps an existing reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Calrario.MaterialDateTimePicker.Time
{
    public partial class TimePickerDialog
    {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog.Version']"
		[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/time/TimePickerDialog$Version", DoNotGenerateAcw=true)]
		public sealed class AppVersion : global::Java.Lang.Enum {


			// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog.Version']/field[@name='VERSION_1']"
			[Register ("VERSION_1")]
			public static global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.AppVersion Version1 {
				get {
					// The ID string joins the Java field name and its type signature with a dot.
					// _members uses that form to look up and cache the field ID.
					const string __id = "VERSION_1.Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$Version;";
					// GetObjectValue hands back a new local reference. GetObject with
					// TransferLocalRef takes it over and frees it, so repeated reads do not
					// accumulate references.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.AppVersion> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog.Version']/field[@name='VERSION_2']"
			[Register ("VERSION_2")]
			public static global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.AppVersion Version2 {
				get {
					const string __id = "VERSION_2.Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$Version;";
					// Same lookup as Version1 but for the second constant. Nothing is cached on
					// the managed side; each read asks Java again.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.AppVersion> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Built once per process for the Java enum class. It is shared by the static fields,
			/// the static methods and the threshold properties.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/materialdatetimepicker/time/TimePickerDialog$Version", typeof (AppVersion));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Same class handle as class_ref. It is owned by _members and is not released here.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap a Java enum constant. The transfer value says whether
			/// the passed reference is taken over or left with the caller.
			/// </summary>
			internal AppVersion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog.Version']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$Version;", "")]
			public static unsafe global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.AppVersion ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$Version;";
				// The managed name becomes a Java string local reference. The finally block frees
				// it even when the Java call throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Calls the static valueOf with its one string argument. Java's enum valueOf
					// accepts only an exact constant name, such as "VERSION_1", and throws for any
					// other.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.AppVersion> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog.Version']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$Version;", "")]
			public static unsafe global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.AppVersion[] Values ()
			{
				// values() takes no arguments, so the argument pointer below is null.
				const string __id = "values.()[Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$Version;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the returned Java array into a new managed AppVersion array, in
				// the enum's declaration order, and releases the local array reference.
				return (global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.AppVersion[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.AppVersion));
			}
		}
	}
}
