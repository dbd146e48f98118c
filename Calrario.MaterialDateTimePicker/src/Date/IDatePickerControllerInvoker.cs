/*
 * Lets managed code call a Java object that implements the date picker controller interface, and
 * lets Java call into a managed implementation of that same interface. For outbound calls, each
 * property or method looks up a JNI method ID on class_ref the first time it runs and caches it in
 * its own per-instance id_ field. It then invokes that ID on the instance handle and wraps any
 * returned object reference. For inbound calls, each static Get...Handler builds a delegate once,
 * caches it in a static cb_ field and points it at a static n_ method, which maps the raw Java
 * this pointer back to the managed interface and forwards the call. The constructor sets class_ref
 * before any lookup can run, and Dispose zeroes it, so lookups after disposal would be given a
 * zero class.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;

namespace Calrario.MaterialDateTimePicker.Date {
	/// <summary>
	/// Binds this type to the Java interface name; DoNotGenerateAcw=true tells the Android build
	/// not to emit a Java callable wrapper class for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/date/DatePickerController", DoNotGenerateAcw=true)]
	internal class IDatePickerControllerInvoker : global::Java.Lang.Object, IDatePickerController {
		/// <summary>
		/// Global JNI reference to the concrete runtime class of the wrapped instance, not to the
		/// interface class; every GetMethodID below resolves against it. It is set once in the
		/// constructor and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for an existing Java handle; transfer states whether the
		/// caller's reference is adopted, copied or left alone.
		/// </summary>
		public static IDatePickerController GetObject (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDatePickerController> (handle, transfer);
		}

		/// <summary>
		/// Rejects handles whose Java object does not implement the interface class held in
		/// java_class_ref. For example, a handle to some unrelated Java object throws
		/// InvalidCastException naming that object's actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.calrario.materialdatetimepicker.date.DatePickerController"));
			// The handle comes back unchanged, so this check can sit inline in the base
			// constructor call.
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base class releases the instance handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check, together with the reset that follows, keeps a second Dispose from
			// deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The base Dispose runs last, after the class reference has been released.
			base.Dispose (disposing);
		}


		/// <summary>
		/// Validate is evaluated as the argument to the base constructor, so it runs before the
		/// base constructor stores the handle.
		/// </summary>
		public IDatePickerControllerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference to the object's runtime class, which could
			// be any class implementing the interface.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// Promoted to a global reference so that it stays valid after the current JNI frame
			// ends and can be used by later calls on any thread.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists, so it is freed
			// at once instead of waiting for the frame to end.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static delegate cache shared by all instances. It stays null until
		/// GetGetAccentColorHandler fills it for calls coming in from Java.
		/// </summary>
		static Delegate cb_getAccentColor;
		/// <summary>
		/// Per-instance method ID cache. It is zero until the first read, and it is per instance
		/// because it is resolved against this instance's class_ref.
		/// </summary>
		IntPtr id_getAccentColor;
		public int AccentColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getAccentColor' and count(parameter)=0]"
			get {
				// The lookup happens only on first use; "()I" means the Java method takes no
				// arguments and returns int.
				if (id_getAccentColor == IntPtr.Zero)
					id_getAccentColor = JNIEnv.GetMethodID (class_ref, "getAccentColor", "()I");
				// The Java method is called on every read and nothing is cached, so each read
				// reflects the Java object's current value.
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getAccentColor);
			}
		}

		static Delegate cb_getEndDate;
		IntPtr id_getEndDate;
		public Java.Util.Calendar EndDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getEndDate' and count(parameter)=0]"
			get {
				if (id_getEndDate == IntPtr.Zero)
					id_getEndDate = JNIEnv.GetMethodID (class_ref, "getEndDate", "()Ljava/util/Calendar;");
				// CallObjectMethod returns a local reference. TransferLocalRef gives ownership of
				// it to GetObject, which then releases it, so no explicit DeleteLocalRef appears
				// here.
				return global::Java.Lang.Object.GetObject<Java.Util.Calendar> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getEndDate), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getFirstDayOfWeek;
		IntPtr id_getFirstDayOfWeek;
		public int FirstDayOfWeek {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getFirstDayOfWeek' and count(parameter)=0]"
			get {
				if (id_getFirstDayOfWeek == IntPtr.Zero)
					id_getFirstDayOfWeek = JNIEnv.GetMethodID (class_ref, "getFirstDayOfWeek", "()I");
				// Reads the value straight from Java each time, following the same
				// lookup-then-call pattern as AccentColor.
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getFirstDayOfWeek);
			}
		}

		static Delegate cb_isThemeDark;
		IntPtr id_isThemeDark;
		public bool IsThemeDark {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='isThemeDark' and count(parameter)=0]"
			get {
				// "()Z" is the JNI signature for a method with no parameters that returns a Java
				// boolean.
				if (id_isThemeDark == IntPtr.Zero)
					id_isThemeDark = JNIEnv.GetMethodID (class_ref, "isThemeDark", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isThemeDark);
			}
		}

		static Delegate cb_getLocale;
		IntPtr id_getLocale;
		public Java.Util.Locale Locale {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getLocale' and count(parameter)=0]"
			get {
				if (id_getLocale == IntPtr.Zero)
					id_getLocale = JNIEnv.GetMethodID (class_ref, "getLocale", "()Ljava/util/Locale;");
				// Same ownership rule as EndDate: the returned local reference is handed to
				// GetObject through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<Java.Util.Locale> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLocale), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMaxYear;
		IntPtr id_getMaxYear;
		public int MaxYear {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getMaxYear' and count(parameter)=0]"
			get {
				if (id_getMaxYear == IntPtr.Zero)
					id_getMaxYear = JNIEnv.GetMethodID (class_ref, "getMaxYear", "()I");
				// Returns whatever the Java object reports; nothing here checks it against
				// MinYear.
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getMaxYear);
			}
		}

		static Delegate cb_getMinYear;
		IntPtr id_getMinYear;
		public int MinYear {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getMinYear' and count(parameter)=0]"
			get {
				if (id_getMinYear == IntPtr.Zero)
					id_getMinYear = JNIEnv.GetMethodID (class_ref, "getMinYear", "()I");
				// Returns whatever the Java object reports; nothing here checks it against
				// MaxYear.
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getMinYear);
			}
		}

		static Delegate cb_getSelectedDay;
		IntPtr id_getSelectedDay;
		public global::Calrario.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay SelectedDay {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getSelectedDay' and count(parameter)=0]"
			get {
				if (id_getSelectedDay == IntPtr.Zero)
					id_getSelectedDay = JNIEnv.GetMethodID (class_ref, "getSelectedDay", "()Lcom/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay;");
				return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSelectedDay), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getStartDate;
		IntPtr id_getStartDate;
		public Java.Util.Calendar StartDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getStartDate' and count(parameter)=0]"
			get {
				if (id_getStartDate == IntPtr.Zero)
					id_getStartDate = JNIEnv.GetMethodID (class_ref, "getStartDate", "()Ljava/util/Calendar;");
				// Same local-reference hand-off as EndDate, using the getStartDate method ID.
				return global::Java.Lang.Object.GetObject<Java.Util.Calendar> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getStartDate), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTimeZone;
		IntPtr id_getTimeZone;
		public Java.Util.TimeZone TimeZone {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getTimeZone' and count(parameter)=0]"
			get {
				if (id_getTimeZone == IntPtr.Zero)
					id_getTimeZone = JNIEnv.GetMethodID (class_ref, "getTimeZone", "()Ljava/util/TimeZone;");
				// Wraps the returned local reference as a Java.Util.TimeZone peer and transfers
				// ownership of it to GetObject.
				return global::Java.Lang.Object.GetObject<Java.Util.TimeZone> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTimeZone), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getScrollOrientation;
		IntPtr id_getScrollOrientation;
		/// <summary>
		/// Exposed as a method rather than a property, but it follows the same lazy lookup and
		/// TransferLocalRef pattern as the object-returning properties.
		/// </summary>
		public global::Calrario.MaterialDateTimePicker.Date.DatePickerDialog.ScrollOrientation GetScrollOrientation ()
		{
			if (id_getScrollOrientation == IntPtr.Zero)
				id_getScrollOrientation = JNIEnv.GetMethodID (class_ref, "getScrollOrientation", "()Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$ScrollOrientation;");
			return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.DatePickerDialog.ScrollOrientation> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getScrollOrientation), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getVersion;
		IntPtr id_getVersion;
		/// <summary>
		/// Same pattern as GetScrollOrientation, resolving the nested DatePickerDialog$Version
		/// return type.
		/// </summary>
		public global::Calrario.MaterialDateTimePicker.Date.DatePickerDialog.Version GetVersion ()
		{
			if (id_getVersion == IntPtr.Zero)
				id_getVersion = JNIEnv.GetMethodID (class_ref, "getVersion", "()Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$Version;");
			return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.DatePickerDialog.Version> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getVersion), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_isHighlighted_III;
		IntPtr id_isHighlighted_III;
		/// <summary>
		/// Declared unsafe because the arguments are built in a stackalloc'd JValue buffer.
		/// </summary>
		public unsafe bool IsHighlighted (int year, int month, int day)
		{
			if (id_isHighlighted_III == IntPtr.Zero)
				id_isHighlighted_III = JNIEnv.GetMethodID (class_ref, "isHighlighted", "(III)Z");
			// Three stack slots, one for each int. The buffer lives only until the method returns,
			// which is long enough because CallBooleanMethod is synchronous.
			JValue* __args = stackalloc JValue [3];
			// Slot order must match the "(III)Z" signature and the Java parameter order: year,
			// then month, then day.
			__args [0] = new JValue (year);
			__args [1] = new JValue (month);
			__args [2] = new JValue (day);
			// Passes the argument buffer to JNI; the boolean result is returned directly with no
			// wrapping.
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isHighlighted_III, __args);
		}

		static Delegate cb_isOutOfRange_III;
		IntPtr id_isOutOfRange_III;
		/// <summary>
		/// Uses the same three-slot year, month, day layout as IsHighlighted, resolved against its
		/// own method ID.
		/// </summary>
		public unsafe bool IsOutOfRange (int year, int month, int day)
		{
			if (id_isOutOfRange_III == IntPtr.Zero)
				id_isOutOfRange_III = JNIEnv.GetMethodID (class_ref, "isOutOfRange", "(III)Z");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (year);
			__args [1] = new JValue (month);
			__args [2] = new JValue (day);
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isOutOfRange_III, __args);
		}

		static Delegate cb_onDayOfMonthSelected_III;
		IntPtr id_onDayOfMonthSelected_III;
		/// <summary>
		/// "(III)V" returns nothing, so CallVoidMethod is used and there is no result to convert.
		/// </summary>
		public unsafe void OnDayOfMonthSelected (int year, int month, int day)
		{
			if (id_onDayOfMonthSelected_III == IntPtr.Zero)
				id_onDayOfMonthSelected_III = JNIEnv.GetMethodID (class_ref, "onDayOfMonthSelected", "(III)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (year);
			__args [1] = new JValue (month);
			__args [2] = new JValue (day);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDayOfMonthSelected_III, __args);
		}

		static Delegate cb_onYearSelected_I;
		IntPtr id_onYearSelected_I;
		/// <summary>
		/// A single-slot buffer for the one int argument of "(I)V".
		/// </summary>
		public unsafe void OnYearSelected (int year)
		{
			if (id_onYearSelected_I == IntPtr.Zero)
				id_onYearSelected_I = JNIEnv.GetMethodID (class_ref, "onYearSelected", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (year);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onYearSelected_I, __args);
		}

		static Delegate cb_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the inbound delegate only on first request and then returns the cached one.
		/// JNINativeWrapper.CreateDelegate wraps n_Register... so it can be invoked from native
		/// code.
		/// </summary>
		static Delegate GetRegisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_Handler ()
		{
			if (cb_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ == null)
				cb_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_);
			return cb_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
		}

		/// <summary>
		/// Entry point for calls coming from Java. Both pointers are owned by the Java caller, so
		/// DoNotTransfer wraps them without taking or deleting their references.
		/// </summary>
		static void n_RegisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateChangedListenerSupport listener = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateChangedListenerSupport> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the interface, so whichever managed object backs native__this
			// receives the call.
			__this.RegisterOnDateChangedListener (listener);
		}
#pragma warning restore 0169

		IntPtr id_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
		/// <summary>
		/// Passes a managed listener to the Java controller by its JNI handle.
		/// </summary>
		public unsafe void RegisterOnDateChangedListener (global::Calrario.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateChangedListenerSupport listener)
		{
			if (id_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ == IntPtr.Zero)
				id_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ = JNIEnv.GetMethodID (class_ref, "registerOnDateChangedListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener;)V");
			JValue* __args = stackalloc JValue [1];
			// A null listener becomes IntPtr.Zero, which Java receives as null. Any other listener
			// must be a Java.Lang.Object, or the cast throws InvalidCastException before Java is
			// called.
			__args [0] = new JValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_, __args);
		}

		static Delegate cb_tryVibrate;
#pragma warning disable 0169
		/// <summary>
		/// Caches a two-argument delegate because tryVibrate takes no parameters beyond the JNI
		/// environment and this.
		/// </summary>
		static Delegate GetTryVibrateHandler ()
		{
			if (cb_tryVibrate == null)
				cb_tryVibrate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TryVibrate);
			return cb_tryVibrate;
		}

		/// <summary>
		/// Wraps the caller-owned this pointer without transfer and forwards the call to the
		/// managed implementation.
		/// </summary>
		static void n_TryVibrate (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TryVibrate ();
		}
#pragma warning restore 0169

		IntPtr id_tryVibrate;
		/// <summary>
		/// "()V" takes no arguments and returns nothing, so no argument buffer is needed.
		/// </summary>
		public unsafe void TryVibrate ()
		{
			if (id_tryVibrate == IntPtr.Zero)
				id_tryVibrate = JNIEnv.GetMethodID (class_ref, "tryVibrate", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_tryVibrate);
		}

		static Delegate cb_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
#pragma warning disable 0169
		/// <summary>
		/// Same one-time delegate creation as the register handler, pointing at the unregister
		/// entry point.
		/// </summary>
		static Delegate GetUnregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_Handler ()
		{
			if (cb_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ == null)
				cb_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_);
			return cb_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
		}

		/// <summary>
		/// Mirrors the register entry point: both references stay owned by Java, and the call is
		/// forwarded through the interface.
		/// </summary>
		static void n_UnregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateChangedListenerSupport listener = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateChangedListenerSupport> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterOnDateChangedListener (listener);
		}
#pragma warning restore 0169

		IntPtr id_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
		/// <summary>
		/// Uses the same null-to-IntPtr.Zero mapping and Java.Lang.Object cast as
		/// RegisterOnDateChangedListener.
		/// </summary>
		public unsafe void UnregisterOnDateChangedListener (global::Calrario.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateChangedListenerSupport listener)
		{
			if (id_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ == IntPtr.Zero)
				id_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ = JNIEnv.GetMethodID (class_ref, "unregisterOnDateChangedListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_, __args);
		}

		/// <summary>
		/// Fills the static cb_getAccentColor declared next to the AccentColor property; the
		/// delegate's shape is JNI environment, this, then an int result.
		/// </summary>
		private static Delegate GetGetAccentColorHandler ()
		{
			if (cb_getAccentColor == null)
				cb_getAccentColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAccentColor);
			return cb_getAccentColor;
		}

		/// <summary>
		/// Primitive results such as int go back to Java as they are, with no handle conversion.
		/// </summary>
		static int n_GetAccentColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AccentColor;
		}

		private static Delegate GetGetEndDateHandler ()
		{
			if (cb_getEndDate == null)
				cb_getEndDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEndDate);
			return cb_getEndDate;
		}

		/// <summary>
		/// Reads the managed EndDate, then turns it into a new local JNI reference that the Java
		/// caller receives as the return value.
		/// </summary>
		static IntPtr n_GetEndDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle creates the local reference that Java takes over. The managed
			// Calendar peer keeps its own reference.
			return JNIEnv.ToLocalJniHandle (__this.EndDate);
		}

		private static Delegate GetGetFirstDayOfWeekHandler ()
		{
			if (cb_getFirstDayOfWeek == null)
				cb_getFirstDayOfWeek = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFirstDayOfWeek);
			return cb_getFirstDayOfWeek;
		}

		/// <summary>
		/// The int is returned directly, following the same pattern as n_GetAccentColor.
		/// </summary>
		static int n_GetFirstDayOfWeek (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FirstDayOfWeek;
		}

		private static Delegate GetIsThemeDarkHandler ()
		{
			if (cb_isThemeDark == null)
				cb_isThemeDark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsThemeDark);
			return cb_isThemeDark;
		}

		/// <summary>
		/// The bool result is marshaled back through the delegate's Func&lt;IntPtr, IntPtr,
		/// bool&gt; shape.
		/// </summary>
		static bool n_IsThemeDark (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsThemeDark;
		}

		private static Delegate GetGetLocaleHandler ()
		{
			if (cb_getLocale == null)
				cb_getLocale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocale);
			return cb_getLocale;
		}

		/// <summary>
		/// Uses the same conversion to a local reference as n_GetEndDate, here for the Locale
		/// result.
		/// </summary>
		static IntPtr n_GetLocale (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Locale);
		}

		private static Delegate GetGetMaxYearHandler ()
		{
			if (cb_getMaxYear == null)
				cb_getMaxYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxYear);
			return cb_getMaxYear;
		}

		/// <summary>
		/// Returns the managed MaxYear as a plain int.
		/// </summary>
		static int n_GetMaxYear (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxYear;
		}

		private static Delegate GetGetMinYearHandler ()
		{
			if (cb_getMinYear == null)
				cb_getMinYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinYear);
			return cb_getMinYear;
		}

		/// <summary>
		/// Returns the managed MinYear as a plain int.
		/// </summary>
		static int n_GetMinYear (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinYear;
		}

		private static Delegate GetGetSelectedDayHandler ()
		{
			if (cb_getSelectedDay == null)
				cb_getSelectedDay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectedDay);
			return cb_getSelectedDay;
		}

		/// <summary>
		/// Converts the managed CalendarDay peer to a local reference for the Java caller.
		/// </summary>
		static IntPtr n_GetSelectedDay (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SelectedDay);
		}

		private static Delegate GetGetStartDateHandler ()
		{
			if (cb_getStartDate == null)
				cb_getStartDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStartDate);
			return cb_getStartDate;
		}

		/// <summary>
		/// Uses the same local-reference return path as n_GetEndDate, for StartDate.
		/// </summary>
		static IntPtr n_GetStartDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.StartDate);
		}

		private static Delegate GetGetTimeZoneHandler ()
		{
			if (cb_getTimeZone == null)
				cb_getTimeZone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTimeZone);
			return cb_getTimeZone;
		}

		/// <summary>
		/// Converts the managed TimeZone peer to a local reference for the Java caller.
		/// </summary>
		static IntPtr n_GetTimeZone (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TimeZone);
		}

		private static Delegate GetGetScrollOrientationHandler ()
		{
			if (cb_getScrollOrientation == null)
				cb_getScrollOrientation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScrollOrientation);
			return cb_getScrollOrientation;
		}

		/// <summary>
		/// Calls the managed GetScrollOrientation method and returns its peer as a local reference.
		/// </summary>
		static IntPtr n_GetScrollOrientation (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetScrollOrientation ());
		}

		private static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVersion);
			return cb_getVersion;
		}

		/// <summary>
		/// Calls the managed GetVersion method and returns its peer as a local reference.
		/// </summary>
		static IntPtr n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetVersion ());
		}

		/// <summary>
		/// The delegate type lists the three ints after the environment and this pointers, in the
		/// same order as the "(III)Z" signature.
		/// </summary>
		private static Delegate GetIsHighlighted_IIIHandler ()
		{
			if (cb_isHighlighted_III == null)
				cb_isHighlighted_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, bool>) n_IsHighlighted_III);
			return cb_isHighlighted_III;
		}

		/// <summary>
		/// The ints arrive as plain parameters in year, month, day order and are forwarded
		/// unchanged.
		/// </summary>
		static bool n_IsHighlighted_III (IntPtr jnienv, IntPtr native__this, int year, int month, int day)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsHighlighted (year, month, day);
		}

		private static Delegate GetIsOutOfRange_IIIHandler ()
		{
			if (cb_isOutOfRange_III == null)
				cb_isOutOfRange_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, bool>) n_IsOutOfRange_III);
			return cb_isOutOfRange_III;
		}

		/// <summary>
		/// Forwards the three ints unchanged and returns the managed answer as a Java boolean.
		/// </summary>
		static bool n_IsOutOfRange_III (IntPtr jnienv, IntPtr native__this, int year, int month, int day)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOutOfRange (year, month, day);
		}

		private static Delegate GetOnDayOfMonthSelected_IIIHandler ()
		{
			if (cb_onDayOfMonthSelected_III == null)
				cb_onDayOfMonthSelected_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_OnDayOfMonthSelected_III);
			return cb_onDayOfMonthSelected_III;
		}

		/// <summary>
		/// A void entry point: the selection is forwarded and nothing is returned to Java.
		/// </summary>
		static void n_OnDayOfMonthSelected_III (IntPtr jnienv, IntPtr native__this, int year, int month, int day)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDayOfMonthSelected (year, month, day);
		}

		private static Delegate GetOnYearSelected_IHandler ()
		{
			if (cb_onYearSelected_I == null)
				cb_onYearSelected_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnYearSelected_I);
			return cb_onYearSelected_I;
		}

		/// <summary>
		/// Forwards the single year argument to the managed OnYearSelected.
		/// </summary>
		static void n_OnYearSelected_I (IntPtr jnienv, IntPtr native__this, int year)
		{
			global::Calrario.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnYearSelected (year);
		}

		/// <summary>
		/// Handle of the Java interface class, taken from the shared _members. Validate uses it for
		/// the instance check, unlike class_ref, which holds the concrete class.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the static member table so base Java.Lang.Object code resolves members through
		/// this type's Java name.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Gives the base class the instance's concrete class, the same one used for every method
		/// ID lookup here.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		/// <summary>
		/// Reports the managed peer type recorded in _members.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Static table keyed by the Java interface name and this invoker type. It is initialized
		/// before any static member is first used, so java_class_ref and Validate can rely on it
		/// from the first construction.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/materialdatetimepicker/date/DatePickerController", typeof (IDatePickerControllerInvoker));
	}
}
