/*
 * Wraps a Java object that implements the TimePickerController interface so managed code can use
 * it as ITimePickerController. Each member looks up its JNI method ID on first use, caches it, and
 * then calls that method on the wrapped handle. Java object results come back as managed peers
 * that take over the returned local reference. Each member also has a static n_* callback and a
 * getter that builds and caches a delegate for it, so calls arriving from Java reach the managed
 * object found for the incoming handle. The constructor checks the handle's type and keeps a
 * global reference to its class, which Dispose releases.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Android.Views;
using Android.OS;
using Android.Graphics;
using Android.Content;
using Android.Widget;
using Java.Interop;
using Java.Lang;

namespace Calrario.MaterialDateTimePicker.Time
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/interface[@name='TimePickerController']"
	[Register ("com/calrario/materialdatetimepicker/time/TimePickerController", DoNotGenerateAcw=true)]
	internal class ITimePickerControllerInvoker : Java.Lang.Object, global::Calrario.MaterialDateTimePicker.Time.ITimePickerController {
		/// <summary>
		/// Peer-member table keyed to the Java interface name. java_class_ref and JniPeerMembers
		/// both read from this one shared static.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/materialdatetimepicker/time/TimePickerController", typeof (ITimePickerControllerInvoker));

		/// <summary>
		/// Class reference of the interface itself, used by Validate for the instance check. It is
		/// not class_ref, which is the concrete runtime class of one wrapped instance.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance runtime class, not the interface class from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and
		/// deleted in Dispose. Every method-ID lookup below resolves against it, so IDs come from
		/// the concrete class.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for a handle; transfer states whether the wrapper takes
		/// ownership of that JNI reference.
		/// </summary>
		public static new global::Calrario.MaterialDateTimePicker.Time.ITimePickerController GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.ITimePickerController> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle whose object does not
		/// implement the interface throws InvalidCastException before the wrapper takes ownership
		/// of it. The message names the object's actual Java class and the expected interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.calrario.materialdatetimepicker.time.TimePickerController"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference only when one is held and zeroes it, so a second Dispose
		/// does not delete it twice. The base call then releases the instance handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITimePickerControllerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current JNI
			// frame. It is promoted to a global reference so later calls can still use it, and the
			// local one is then deleted so it does not take up a local-reference slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static, so one delegate is shared by all instances. It is built on first request and
		/// then reused.
		/// </summary>
		static Delegate cb_getAccentColor;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_GetAccentColor in a delegate whose signature matches the JNI native function:
		/// environment, this, and an int result.
		/// </summary>
		static Delegate GetGetAccentColorHandler ()
		{
			if (cb_getAccentColor == null)
				cb_getAccentColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAccentColor);
			return cb_getAccentColor;
		}

		/// <summary>
		/// Entry point when Java calls getAccentColor. It finds the managed object behind
		/// native__this with DoNotTransfer, because that reference belongs to the caller, and
		/// returns the object's AccentColor.
		/// </summary>
		static int n_GetAccentColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.ITimePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.ITimePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AccentColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance; zero means not looked up yet.
		/// </summary>
		IntPtr id_getAccentColor;
		public unsafe int AccentColor {
			get {
				// Signature "()I" means no arguments and an int result. The lookup runs only on
				// the first read.
				if (id_getAccentColor == IntPtr.Zero)
					id_getAccentColor = JNIEnv.GetMethodID (class_ref, "getAccentColor", "()I");
				// Calls the Java method on this instance's own handle, so any Java implementation
				// of the interface answers.
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getAccentColor);
			}
		}

		static Delegate cb_isAmDisabled;
#pragma warning disable 0169
		static Delegate GetIsAmDisabledHandler ()
		{
			if (cb_isAmDisabled == null)
				cb_isAmDisabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAmDisabled);
			return cb_isAmDisabled;
		}

		/// <summary>
		/// Java-to-managed path for isAmDisabled. The reference is borrowed with DoNotTransfer and
		/// the property value is returned as a JNI boolean.
		/// </summary>
		static bool n_IsAmDisabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.ITimePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.ITimePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAmDisabled;
		}
#pragma warning restore 0169

		IntPtr id_isAmDisabled;
		public unsafe bool IsAmDisabled {
			get {
				// Signature "()Z" means no arguments and a boolean result. The same pattern holds
				// for each boolean member below.
				if (id_isAmDisabled == IntPtr.Zero)
					id_isAmDisabled = JNIEnv.GetMethodID (class_ref, "isAmDisabled", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isAmDisabled);
			}
		}

		static Delegate cb_isPmDisabled;
#pragma warning disable 0169
		static Delegate GetIsPmDisabledHandler ()
		{
			if (cb_isPmDisabled == null)
				cb_isPmDisabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPmDisabled);
			return cb_isPmDisabled;
		}

		/// <summary>
		/// Same borrowed-reference pattern as n_IsAmDisabled, reading IsPmDisabled.
		/// </summary>
		static bool n_IsPmDisabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.ITimePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.ITimePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPmDisabled;
		}
#pragma warning restore 0169

		IntPtr id_isPmDisabled;
		public unsafe bool IsPmDisabled {
			get {
				if (id_isPmDisabled == IntPtr.Zero)
					id_isPmDisabled = JNIEnv.GetMethodID (class_ref, "isPmDisabled", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isPmDisabled);
			}
		}

		static Delegate cb_isThemeDark;
#pragma warning disable 0169
		static Delegate GetIsThemeDarkHandler ()
		{
			if (cb_isThemeDark == null)
				cb_isThemeDark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsThemeDark);
			return cb_isThemeDark;
		}

		/// <summary>
		/// Same borrowed-reference pattern, reading IsThemeDark.
		/// </summary>
		static bool n_IsThemeDark (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.ITimePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.ITimePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsThemeDark;
		}
#pragma warning restore 0169

		IntPtr id_isThemeDark;
		public unsafe bool IsThemeDark {
			get {
				if (id_isThemeDark == IntPtr.Zero)
					id_isThemeDark = JNIEnv.GetMethodID (class_ref, "isThemeDark", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isThemeDark);
			}
		}

		static Delegate cb_getVersion;
#pragma warning disable 0169
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVersion);
			return cb_getVersion;
		}

		/// <summary>
		/// ToLocalJniHandle turns the managed Version value into a new local reference that is
		/// handed back to Java as the return value.
		/// </summary>
		static IntPtr n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.ITimePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.ITimePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Version);
		}
#pragma warning restore 0169

		IntPtr id_getVersion;
		public unsafe global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.AppVersion Version {
			get {
				if (id_getVersion == IntPtr.Zero)
					id_getVersion = JNIEnv.GetMethodID (class_ref, "getVersion", "()Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$Version;");
				// TransferLocalRef makes the new peer own the local reference returned by
				// CallObjectMethod, so it is not leaked here.
				return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.AppVersion> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_is24HourMode;
#pragma warning disable 0169
		static Delegate GetIs24HourModeHandler ()
		{
			if (cb_is24HourMode == null)
				cb_is24HourMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Is24HourMode);
			return cb_is24HourMode;
		}

		/// <summary>
		/// Java-to-managed path for is24HourMode, which is a method on the managed side rather than
		/// a property.
		/// </summary>
		static bool n_Is24HourMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.ITimePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.ITimePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Is24HourMode ();
		}
#pragma warning restore 0169

		IntPtr id_is24HourMode;
		public unsafe bool Is24HourMode ()
		{
			if (id_is24HourMode == IntPtr.Zero)
				id_is24HourMode = JNIEnv.GetMethodID (class_ref, "is24HourMode", "()Z");
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_is24HourMode);
		}

		static Delegate cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I;
#pragma warning disable 0169
		static Delegate GetIsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_IHandler ()
		{
			if (cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I == null)
				cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_IsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I);
			return cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I;
		}

		/// <summary>
		/// The Timepoint argument is borrowed from the caller with DoNotTransfer, and the int
		/// argument is passed through unchanged.
		/// </summary>
		static bool n_IsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Calrario.MaterialDateTimePicker.Time.ITimePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.ITimePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.Timepoint p0 = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsOutOfRange (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I;
		public unsafe bool IsOutOfRange (global::Calrario.MaterialDateTimePicker.Time.Timepoint p0, int p1)
		{
			// Signature "(Lcom/.../Timepoint;I)Z" takes a Timepoint and an int and returns a
			// boolean. The ID is cached under the overload-specific field name.
			if (id_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I == IntPtr.Zero)
				id_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I = JNIEnv.GetMethodID (class_ref, "isOutOfRange", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;I)Z");
			// Two JValue slots on the stack, filled in the order of the Java parameter list.
			JValue* __args = stackalloc JValue [2];
			// A null Timepoint is sent as IntPtr.Zero, which Java sees as a null reference.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I, __args);
		}

		static Delegate cb_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_;
#pragma warning disable 0169
		static Delegate GetRoundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Handler ()
		{
			if (cb_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ == null)
				cb_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RoundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_);
			return cb_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_;
		}

		/// <summary>
		/// All three handles are borrowed. The managed result is converted to a local reference for
		/// Java, as in n_GetVersion.
		/// </summary>
		static IntPtr n_RoundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Calrario.MaterialDateTimePicker.Time.ITimePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.ITimePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.Timepoint p0 = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The TYPE argument is a Java object, not an int, so it is resolved to its managed
			// peer like p0.
			global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE p1 = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RoundToNearest (p0, p1));
		}
#pragma warning restore 0169

		IntPtr id_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_;
		public unsafe global::Calrario.MaterialDateTimePicker.Time.Timepoint RoundToNearest (global::Calrario.MaterialDateTimePicker.Time.Timepoint p0, global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE p1)
		{
			if (id_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ == IntPtr.Zero)
				id_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ = JNIEnv.GetMethodID (class_ref, "roundToNearest", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;)Lcom/calrario/materialdatetimepicker/time/Timepoint;");
			// Both arguments are object references. Each null argument becomes IntPtr.Zero, and
			// Java receives a null for it.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The rounded Timepoint comes back as a local reference owned by the new peer through
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_tryVibrate;
#pragma warning disable 0169
		static Delegate GetTryVibrateHandler ()
		{
			if (cb_tryVibrate == null)
				cb_tryVibrate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TryVibrate);
			return cb_tryVibrate;
		}

		/// <summary>
		/// Java-to-managed path for tryVibrate. There is no return value, so the call to the
		/// managed method is the whole body.
		/// </summary>
		static void n_TryVibrate (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.ITimePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.ITimePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TryVibrate ();
		}
#pragma warning restore 0169

		IntPtr id_tryVibrate;
		public unsafe void TryVibrate ()
		{
			// Signature "()V" means no arguments and no result. CallVoidMethod gives back nothing
			// to convert.
			if (id_tryVibrate == IntPtr.Zero)
				id_tryVibrate = JNIEnv.GetMethodID (class_ref, "tryVibrate", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_tryVibrate);
		}

	}
}
