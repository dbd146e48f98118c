/*
 * Lets Java and .NET code pass the time picker's time-set callback to each other in both
 * directions. IOnTimeSetListener is the managed form of the Java interface.
 * IOnTimeSetListenerInvoker wraps a Java object that already implements that interface, so a
 * managed call to OnTimeSet becomes a JNI call; its static handler getter and n_OnTimeSet carry a
 * Java call into a managed implementation. IOnTimeSetListenerImplementor is a Java-visible object
 * whose OnTimeSet raises an EventHandler with TimeSetEventArgs. The dialog's TimeSet event creates
 * one, adds handlers to it and installs it as the dialog's listener.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Calrario.MaterialDateTimePicker.Time
{
	public partial class TimePickerDialog
	{
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/interface[@name='TimePickerDialog.OnTimeSetListener']"
		[Register ("com/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener", "", "Calrario.MaterialDateTimePicker.Time.TimePickerDialog/IOnTimeSetListenerInvoker")]
		public interface IOnTimeSetListener : IJavaObject, IJavaPeerable {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/interface[@name='TimePickerDialog.OnTimeSetListener']/method[@name='onTimeSet' and count(parameter)=4 and parameter[1][@type='com.calrario.materialdatetimepicker.time.TimePickerDialog'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
			[Register ("onTimeSet", "(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog;III)V", "GetOnTimeSet_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_IIIHandler:Calrario.MaterialDateTimePicker.Time.TimePickerDialog/IOnTimeSetListenerInvoker, MaterialDateTimePicker")]
			void OnTimeSet (global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog view, int hourOfDay, int minute, int second);
			
		}

		/// <summary>
		/// DoNotGenerateAcw means no Java class is built for this type, because it only wraps Java
		/// objects that already exist. The interface's Register attribute names this class as the
		/// wrapper for a Java listener that reaches managed code without a managed peer.
		/// </summary>
		[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener", DoNotGenerateAcw=true)]
		internal class IOnTimeSetListenerInvoker : global::Java.Lang.Object, IOnTimeSetListener {

			/// <summary>
			/// Resolves the Java interface type once per process. java_class_ref reads its class
			/// handle for the instance check in Validate, and JniPeerMembers and ThresholdType
			/// return it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener", typeof (IOnTimeSetListenerInvoker));

			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object, not the
			/// interface. The method ID in OnTimeSet is looked up on the class that actually
			/// implements onTimeSet. This instance owns the reference: the constructor takes it and
			/// Dispose releases it.
			/// </summary>
			nint class_ref;

			/// <summary>
			/// Handle of the interface class itself. It is owned by _members, so it must never be
			/// deleted here, unlike class_ref.
			/// </summary>
			static nint java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the concrete class held in class_ref rather than the interface class. The
			/// runtime therefore sees the real implementing class of the wrapped object.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Hides the base GetObject so callers get the interface type directly. The transfer
			/// value decides whether the passed reference is taken over and released, or left with
			/// the caller.
			/// </summary>
			public static new global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor's argument list, so the check happens before any
			/// wrapper state exists. If the Java object does not implement the interface, it throws
			/// InvalidCastException naming the actual Java class. No wrapper is then built whose
			/// calls would fail later.
			/// </summary>
			static nint Validate (nint handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.calrario.materialdatetimepicker.time.TimePickerDialog.OnTimeSetListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference only while it is non-zero and then zeroes it, so
			/// a repeated Dispose skips the delete. base.Dispose runs last and releases the object
			/// handle itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != global::System.IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = global::System.IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Construction order matters: Validate checks the handle, the base constructor binds
			/// it, and only then does the body read the object's class through that bound handle.
			/// </summary>
			public IOnTimeSetListenerInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only for the current JNI
				// frame. It is promoted to a global reference for the wrapper's lifetime, and the
				// local one is freed at once so local references do not pile up.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate, built once per process. It is held in a static so it is not
			/// collected while Java code holds a native pointer to it.
			/// </summary>
			static Delegate cb_onTimeSet_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_III;
#pragma warning disable 0169
			/// <summary>
			/// The interface's Register attribute names this method as the handler for onTimeSet.
			/// When a managed listener is bound to Java, the runtime calls it to get the entry
			/// point. The delegate around n_OnTimeSet is made on the first call and reused
			/// afterwards.
			/// </summary>
			static Delegate GetOnTimeSet_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_IIIHandler ()
			{
				if (cb_onTimeSet_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_III == null)
					cb_onTimeSet_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnTimeSet_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_III);
				return cb_onTimeSet_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_III;
			}

			/// <summary>
			/// Runs when Java calls onTimeSet on a managed implementation. Both references belong
			/// to the Java caller, so DoNotTransfer finds or wraps the peers without releasing
			/// them. The hour, minute and second then go to the managed OnTimeSet unchanged.
			/// </summary>
			static void n_OnTimeSet_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_III (IntPtr jnienv, IntPtr native__this, IntPtr native_view, int hourOfDay, int minute, int second)
			{
				global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog view = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (native_view, JniHandleOwnership.DoNotTransfer);
				__this.OnTimeSet (view, hourOfDay, minute, second);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID, filled on the first call and reused afterwards. It is looked
			/// up on class_ref, so it stays tied to the object's concrete class.
			/// </summary>
			IntPtr id_onTimeSet_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_III;
			public unsafe void OnTimeSet (global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog view, int hourOfDay, int minute, int second)
			{
				if (id_onTimeSet_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_III == IntPtr.Zero)
					id_onTimeSet_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_III = JNIEnv.GetMethodID (class_ref, "onTimeSet", "(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog;III)V");
				// Four JNI arguments in signature order: the dialog object, then hour, minute and
				// second as ints. A null view is sent as a null Java reference.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JValue (hourOfDay);
				__args [2] = new JValue (minute);
				__args [3] = new JValue (second);
				// Virtual JNI call, so the Java object's own implementation of onTimeSet runs,
				// using the cached method ID and the stack buffer.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onTimeSet_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_III, __args);
			}

		}
		
		/// <summary>
		/// Java-visible listener registered under its own mono/ Java class name. Java calls its
		/// onTimeSet, which lands in the managed OnTimeSet below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/calrario/materialdatetimepicker/time/TimePickerDialog_OnTimeSetListenerImplementor")]
		internal sealed class IOnTimeSetListenerImplementor : global::Java.Lang.Object, IOnTimeSetListener {
			/// <summary>
			/// Value passed as the event sender. TimePickerDialog creates this object with itself
			/// as the sender.
			/// </summary>
			object sender;

			/// <summary>
			/// Multicast handler field. The TimeSet event adds and removes delegates here, and null
			/// means there are no subscribers.
			/// </summary>
			public EventHandler<TimePickerDialog.TimeSetEventArgs> Handler;
			
			/// <summary>
			/// StartCreateInstance allocates the Java object, and the base constructor takes over
			/// its local reference. FinishCreateInstance then runs the Java no-argument
			/// constructor, once the managed peer is bound to the handle.
			/// </summary>
			public IOnTimeSetListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/calrario/materialdatetimepicker/time/TimePickerDialog_OnTimeSetListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}
			
			public void OnTimeSet (global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog view, int hourOfDay, int minute, int second)
			{
				// Reads the field once, so a handler removed on another thread between the check
				// and the call cannot cause a null invocation. With no handlers, the Java callback
				// is dropped.
				var __h = Handler;
				if (__h != null)
					__h (sender, new TimePickerDialog.TimeSetEventArgs (view, hourOfDay, minute, second));
			}
			
			/// <summary>
			/// Used by TimeSet's remove path to tell when the last handler is gone, so the Java
			/// listener can be cleared.
			/// </summary>
			internal static bool __IsEmpty (IOnTimeSetListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
