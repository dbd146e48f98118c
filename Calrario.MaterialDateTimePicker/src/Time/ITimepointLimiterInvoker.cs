/*
 * Wraps a Java object that implements the TimepointLimiter interface so managed code can call it
 * through JNI, and lets Java reach a managed ITimepointLimiter through static callbacks. The
 * constructor first checks that the handle really is an instance of the interface. It then keeps a
 * global reference to the object's runtime class, and each member uses that class to look up its
 * method ID once. Each interface member works in two directions. The public member packs its
 * arguments into JValues and calls the Java method on this object's handle. The static n_ method
 * takes raw JNI handles, wraps them as managed peers without taking ownership, and forwards the
 * call to the managed implementation. Dispose releases the class reference before the base
 * disposal runs.
 */
using Android.OS;
using Android.Runtime;
using Java.Interop;
using System;

namespace Calrario.MaterialDateTimePicker.Time
{
	/// <java-name>com/calrario/materialdatetimepicker/time/TimepointLimiter</java-name>
	[Register("com/calrario/materialdatetimepicker/time/TimepointLimiter", DoNotGenerateAcw = true)]
	internal class ITimepointLimiterInvoker : Java.Lang.Object, ITimepointLimiter
	{
		/// <summary>
		/// Holds the peer member table for the Java interface name and this wrapper type. Its
		/// JniPeerType supplies the interface class that Validate checks against, and its
		/// ManagedPeerType is reported as ThresholdType.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/materialdatetimepicker/time/TimepointLimiter", typeof (ITimepointLimiterInvoker));

		/// <summary>
		/// This is the class of the interface itself, not the concrete class of any wrapped object.
		/// It is the only class available before an instance exists, which is why Validate uses it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete runtime class captured in the constructor, not the interface class.
		/// After Dispose it is IntPtr.Zero.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A global reference owned by this instance. It is created in the constructor and deleted
		/// in Dispose, and the method IDs below are resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a Java handle. The transfer value says whether ownership of
		/// the handle's reference passes to the peer.
		/// </summary>
		public static ITimepointLimiter GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ITimepointLimiter> (handle, transfer);
		}

		/// <summary>
		/// Called as the argument to the base constructor, so a handle of the wrong type throws
		/// InvalidCastException before any peer is set up. The message names the object's actual
		/// Java class and the expected interface name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
														JNIEnv.GetClassNameFromInstance (handle), "com.calrario.materialdatetimepicker.time.TimepointLimiter"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reference is deleted only if it is set, and the field is then zeroed, so a
			// second Dispose does not delete the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITimepointLimiterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference so it stays valid across later calls,
			// and the local one is released right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// A static field shared by all instances, so the delegate for the callback below is built
		/// only once.
		/// </summary>
		static Delegate cb_isAmDisabled;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate around n_IsAmDisabled on first use and returns the same delegate on
		/// every later call.
		/// </summary>
		static Delegate GetIsAmDisabledHandler ()
		{
			if (cb_isAmDisabled == null)
				cb_isAmDisabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAmDisabled);
			return cb_isAmDisabled;
		}

		/// <summary>
		/// Entry point from Java into managed code. It uses DoNotTransfer because the JNI caller
		/// still owns the native__this reference.
		/// </summary>
		static bool n_IsAmDisabled (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<ITimepointLimiter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsAmDisabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// The method ID is cached per instance because it is resolved against this object's own
		/// class_ref.
		/// </summary>
		IntPtr id_isAmDisabled;
		public unsafe bool IsAmDisabled {
			get {
				if (id_isAmDisabled == IntPtr.Zero)
					id_isAmDisabled = JNIEnv.GetMethodID (class_ref, "isAmDisabled", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isAmDisabled);
			}
		}

		/// <summary>
		/// Same caching pattern as cb_isAmDisabled, here for isPmDisabled.
		/// </summary>
		static Delegate cb_isPmDisabled;
#pragma warning disable 0169
		static Delegate GetIsPmDisabledHandler ()
		{
			if (cb_isPmDisabled == null)
				cb_isPmDisabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPmDisabled);
			return cb_isPmDisabled;
		}

		/// <summary>
		/// Forwards to the managed IsPmDisabled without taking ownership of the caller's reference.
		/// </summary>
		static bool n_IsPmDisabled (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<ITimepointLimiter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsPmDisabled;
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

		/// <summary>
		/// The cached delegate for the isOutOfRange callback. The long name encodes the Java
		/// parameter types.
		/// </summary>
		static Delegate cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ILcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_;
#pragma warning disable 0169
		static Delegate GetIsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ILcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Handler ()
		{
			if (cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ILcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ == null)
				cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ILcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, bool>) n_IsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ILcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_);
			return cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ILcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_;
		}

		/// <summary>
		/// Wraps point and resolution without ownership because the Java caller keeps those
		/// references. index is passed through unchanged as an int.
		/// </summary>
		static bool n_IsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ILcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ (IntPtr jnienv, IntPtr native__this, IntPtr native_point, int index, IntPtr native_resolution)
		{
			ITimepointLimiter __this = global::Java.Lang.Object.GetObject<ITimepointLimiter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.Timepoint point = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (native_point, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE resolution = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE> (native_resolution, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsOutOfRange (point, index, resolution);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ILcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_;
		public unsafe bool IsOutOfRange (global::Calrario.MaterialDateTimePicker.Time.Timepoint point, int index, global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE resolution)
		{
			if (id_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ILcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ == IntPtr.Zero)
				id_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ILcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ = JNIEnv.GetMethodID (class_ref, "isOutOfRange", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;ILcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;)Z");
			// Three slots, one per parameter in signature order. A null point or resolution is
			// passed as IntPtr.Zero, which Java receives as null.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (point == null ? IntPtr.Zero : ((global::Java.Lang.Object) point).Handle);
			__args [1] = new JValue (index);
			__args [2] = new JValue (resolution == null ? IntPtr.Zero : ((global::Java.Lang.Object) resolution).Handle);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ILcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_, __args);
			return __ret;
		}

		static Delegate cb_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_;
#pragma warning disable 0169
		static Delegate GetRoundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Handler ()
		{
			if (cb_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ == null)
				cb_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RoundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_);
			return cb_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_;
		}

		/// <summary>
		/// Java hands in three object references, all borrowed. The managed result is converted to
		/// a new local JNI handle, which is what Java gets back as the return value.
		/// </summary>
		static IntPtr n_RoundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ (IntPtr jnienv, IntPtr native__this, IntPtr native_time, IntPtr native_type, IntPtr native_resolution)
		{
			ITimepointLimiter __this = global::Java.Lang.Object.GetObject<ITimepointLimiter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.Timepoint time = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (native_time, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE type = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE> (native_type, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE resolution = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE> (native_resolution, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.Timepoint __ret = __this.RoundToNearest (time, type, resolution);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_;
		public unsafe global::Calrario.MaterialDateTimePicker.Time.Timepoint RoundToNearest (global::Calrario.MaterialDateTimePicker.Time.Timepoint time, global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE type, global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE resolution)
		{
			if (id_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ == IntPtr.Zero)
				id_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ = JNIEnv.GetMethodID (class_ref, "roundToNearest", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;)Lcom/calrario/materialdatetimepicker/time/Timepoint;");
			// The arguments go in the order time, type, resolution. Any null is sent as a zero
			// handle.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (time == null ? IntPtr.Zero : ((global::Java.Lang.Object) time).Handle);
			__args [1] = new JValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
			__args [2] = new JValue (resolution == null ? IntPtr.Zero : ((global::Java.Lang.Object) resolution).Handle);
			// CallObjectMethod returns a local reference. TransferLocalRef hands that reference to
			// the resulting peer so it is released through the peer.
			global::Calrario.MaterialDateTimePicker.Time.Timepoint __ret = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}

		/// <summary>
		/// Forwards Java's describeContents call to the managed implementation and returns its int
		/// unchanged.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<ITimepointLimiter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DescribeContents ();
		}
#pragma warning restore 0169

		IntPtr id_describeContents;
		public unsafe int DescribeContents ()
		{
			if (id_describeContents == IntPtr.Zero)
				id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_describeContents);
		}

		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// The parcel is wrapped without ownership. The raw int flags are cast directly to
		/// ParcelableWriteFlags, with no range check.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			ITimepointLimiter __this = global::Java.Lang.Object.GetObject<ITimepointLimiter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (dest, flags);
		}
#pragma warning restore 0169

		IntPtr id_writeToParcel_Landroid_os_Parcel_I;
		/// <summary>
		/// The flags are cast back to int for the "(Landroid/os/Parcel;I)V" signature, and a null
		/// dest is sent as a zero handle.
		/// </summary>
		public unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
			// Two slots in signature order: the Parcel handle first, then the int flags.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (dest == null ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
			__args [1] = new JValue ((int) flags);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeToParcel_Landroid_os_Parcel_I, __args);
		}

	}
}
