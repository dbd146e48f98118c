/*
 * Wraps the Java DatePickerDialog fragment so managed code can create, configure and query the
 * date picker through JNI. Calls run in two directions. Each public member packs its arguments
 * into a JniArgumentValue buffer and invokes the Java method by name and signature through the
 * shared _members table. Each static n_ method is the entry point Java uses when a managed
 * subclass overrides that member: it resolves the managed peer and calls the virtual member.
 * Connector methods build and cache those entry-point delegates on first request. Nested types
 * bind the listener interfaces, their invokers, and the ScrollOrientation and Version enums.
 */
namespace Calrario.MaterialDateTimePicker.Date
{
    using System;
    using Android.Runtime;
    using Java.Interop;

    [Register ("com/calrario/materialdatetimepicker/date/DatePickerDialog", DoNotGenerateAcw = true)]
    public partial class DatePickerDialog : global::AndroidX.AppCompat.App.AppCompatDialogFragment, global::Android.Views.View.IOnClickListener, IDatePickerController
    {
        /// <summary>
        /// One lookup table shared by every instance. It holds the Java class reference and caches
        /// method and field IDs under the "name.signature" keys used below, so each JNI ID is
        /// resolved once per class rather than on every call.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/materialdatetimepicker/date/DatePickerDialog", typeof (DatePickerDialog));

        /// <summary>
        /// Raw JNI handle of the bound Java class, read from the shared table instead of being
        /// looked up on each use.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the runtime this class's table, so InvokeVirtual calls made with this instance
        /// resolve IDs against DatePickerDialog's Java class.
        /// </summary>
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark the boundary between the bound Java class and
        /// managed subclasses. When GetType differs from ThresholdType, calls are made
        /// non-virtually against this class. A managed override that calls base therefore reaches
        /// the Java implementation instead of calling itself again.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type compared with GetType to choose between virtual and non-virtual dispatch. A
        /// subclass reports its own type, which differs from this one.
        /// </summary>
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists. The transfer value says whether this wrapper
        /// takes over the given reference or leaves it with the caller (DoNotTransfer). The runtime
        /// uses it when a Java DatePickerDialog reaches managed code without a peer.
        /// </summary>
        protected DatePickerDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java DatePickerDialog through its no-argument ()V constructor. The base
        /// call starts with no handle so the steps below can attach one.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe DatePickerDialog () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already present when the Java object was created first and this
            // constructor runs only to activate its managed peer. Returning here avoids allocating
            // a second Java instance for the same managed object.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType lets the runtime allocate the Java class of a managed subclass
            // rather than the bound class, so Java callbacks reach the subclass overrides.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // The handle is attached before the Java constructor runs, so any callback made during
            // Java construction already finds this peer. TransferLocalRef hands the local
            // reference to this object.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java ()V constructor on the object allocated above, finishing the two-step
            // creation.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        // AccentColor

        static Delegate cb_getAccentColor;
        /// <summary>
        /// Connector named by the getAccentColor Register attribute. The runtime calls it when a
        /// managed subclass is registered with Java, to obtain the native method that Java's
        /// getAccentColor will invoke.
        /// </summary>
        static Delegate GetGetAccentColorHandler ()
        {
            // The delegate is built on first request and kept in a static field, so later requests
            // get the same instance and it stays reachable while Java holds its function pointer.
            // CreateDelegate wraps it so a managed exception goes to the runtime's exception
            // handling instead of unwinding through Java frames.
            if (cb_getAccentColor == null)
                cb_getAccentColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAccentColor);
            return cb_getAccentColor;
        }

        /// <summary>
        /// Java enters here when getAccentColor is called on a managed subclass. GetObject finds or
        /// creates the managed peer for native__this with DoNotTransfer, because that reference
        /// belongs to the JNI call frame. Reading AccentColor then dispatches to any managed
        /// override.
        /// </summary>
        static int n_GetAccentColor (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.AccentColor;
        }

        static Delegate cb_setAccentColor_I;
        /// <summary>
        /// Setter connector for setAccentColor(I)V. The _I suffix keeps it apart from the connector
        /// of the string overload.
        /// </summary>
        static Delegate GetSetAccentColor_IHandler ()
        {
            if (cb_setAccentColor_I == null)
                cb_setAccentColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAccentColor_I);
            return cb_setAccentColor_I;
        }

        /// <summary>
        /// Java-side entry for setAccentColor(int): the int arrives unchanged and is written to the
        /// virtual AccentColor property, so a managed override of the setter receives it.
        /// </summary>
        static void n_SetAccentColor_I (IntPtr jnienv, IntPtr native__this, int color)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.AccentColor = color;
        }

        /// <summary>
        /// Accent color as a plain int, read and written through Java getAccentColor and
        /// setAccentColor(int) with no conversion. SetAccentColor(string) calls a separate Java
        /// method.
        /// </summary>
        public virtual unsafe int AccentColor {
            [Register ("getAccentColor", "()I", "GetGetAccentColorHandler")]
            get {
                // The key is the Java name plus its JNI signature, here no arguments and an int
                // result. null stands for an empty argument list.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getAccentColor.()I", this, null);
            }
            [Register ("setAccentColor", "(I)V", "GetSetAccentColor_IHandler")]
            set {
                // The one-slot argument buffer lives on the stack for this call only, which is why
                // the member is unsafe. It avoids a heap allocation per call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setAccentColor.(I)V", this, __args);
            }
        }

        // EndDate

        static Delegate cb_getEndDate;
        /// <summary>
        /// Only a getter connector exists for EndDate, since the property has no setter.
        /// </summary>
        static Delegate GetGetEndDateHandler ()
        {
            if (cb_getEndDate == null)
                cb_getEndDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEndDate);
            return cb_getEndDate;
        }

        /// <summary>
        /// Java entry for getEndDate. ToLocalJniHandle turns the managed Calendar into a new local
        /// JNI reference, which the JNI return passes to the Java caller.
        /// </summary>
        static IntPtr n_GetEndDate (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.EndDate);
        }

        /// <summary>
        /// End of the selectable range as reported by Java getEndDate. It is read-only here, and
        /// every read calls into Java; nothing is cached on the managed side.
        /// </summary>
        public virtual unsafe global::Java.Util.Calendar EndDate {
            [Register ("getEndDate", "()Ljava/util/Calendar;", "GetGetEndDateHandler")]
            get {
                // The result comes back as a JniObjectReference holding a local reference to the
                // Java Calendar.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEndDate.()Ljava/util/Calendar;", this, null);
                // TransferLocalRef gives that local reference to the wrapper, which releases it. A
                // null Java result yields a null Calendar.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // FirstDayOfWeek

        static Delegate cb_getFirstDayOfWeek;
        /// <summary>
        /// Connector for getFirstDayOfWeek, built once and cached like the accent color connectors.
        /// </summary>
        static Delegate GetGetFirstDayOfWeekHandler ()
        {
            if (cb_getFirstDayOfWeek == null)
                cb_getFirstDayOfWeek = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFirstDayOfWeek);
            return cb_getFirstDayOfWeek;
        }

        static int n_GetFirstDayOfWeek (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.FirstDayOfWeek;
        }

        static Delegate cb_setFirstDayOfWeek_I;
        /// <summary>
        /// Connector for setFirstDayOfWeek(I)V, registered under the Java setter's name.
        /// </summary>
        static Delegate GetSetFirstDayOfWeek_IHandler ()
        {
            if (cb_setFirstDayOfWeek_I == null)
                cb_setFirstDayOfWeek_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFirstDayOfWeek_I);
            return cb_setFirstDayOfWeek_I;
        }

        /// <summary>
        /// The Java parameter startOfWeek maps onto the managed FirstDayOfWeek setter, so an
        /// overriding setter sees the same int Java passed.
        /// </summary>
        static void n_SetFirstDayOfWeek_I (IntPtr jnienv, IntPtr native__this, int startOfWeek)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.FirstDayOfWeek = startOfWeek;
        }

        /// <summary>
        /// No range check or conversion happens here. The int goes to and from Java exactly as
        /// given, so its valid values are whatever the Java implementation accepts.
        /// </summary>
        public virtual unsafe int FirstDayOfWeek {
            [Register ("getFirstDayOfWeek", "()I", "GetGetFirstDayOfWeekHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getFirstDayOfWeek.()I", this, null);
            }
            [Register ("setFirstDayOfWeek", "(I)V", "GetSetFirstDayOfWeek_IHandler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setFirstDayOfWeek.(I)V", this, __args);
            }
        }

        // IsThemeDark

        static Delegate cb_isThemeDark;
        /// <summary>
        /// Connector for isThemeDark. Only a getter is bound for this property.
        /// </summary>
        static Delegate GetIsThemeDarkHandler ()
        {
            if (cb_isThemeDark == null)
                cb_isThemeDark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsThemeDark);
            return cb_isThemeDark;
        }

        /// <summary>
        /// Returns the managed bool as the JNI boolean result of Java isThemeDark, taken from the
        /// possibly overridden property.
        /// </summary>
        static bool n_IsThemeDark (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsThemeDark;
        }

        /// <summary>
        /// Read-only here. The stored flag is changed through SetThemeDark, which calls the
        /// separate Java setThemeDark(Z).
        /// </summary>
        public virtual unsafe bool IsThemeDark {
            [Register ("isThemeDark", "()Z", "GetIsThemeDarkHandler")]
            get {
                // Signature ()Z: no arguments, boolean result.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isThemeDark.()Z", this, null);
            }
        }

        // Locale

        static Delegate cb_getLocale;
        /// <summary>
        /// Connector for getLocale. Its object result is returned to Java as a local reference.
        /// </summary>
        static Delegate GetGetLocaleHandler ()
        {
            if (cb_getLocale == null)
                cb_getLocale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocale);
            return cb_getLocale;
        }

        /// <summary>
        /// Converts the managed Locale to a local JNI reference for the Java caller.
        /// </summary>
        static IntPtr n_GetLocale (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Locale);
        }

        static Delegate cb_setLocale_Ljava_util_Locale_;
        static Delegate GetSetLocale_Ljava_util_Locale_Handler ()
        {
            if (cb_setLocale_Ljava_util_Locale_ == null)
                cb_setLocale_Ljava_util_Locale_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLocale_Ljava_util_Locale_);
            return cb_setLocale_Ljava_util_Locale_;
        }

        /// <summary>
        /// Java entry for setLocale. The incoming Locale reference is wrapped without taking
        /// ownership, because the JNI frame still owns it.
        /// </summary>
        static void n_SetLocale_Ljava_util_Locale_ (IntPtr jnienv, IntPtr native__this, IntPtr native_locale)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null handle yields a null Locale, which is passed on to the setter as is.
            var locale = global::Java.Lang.Object.GetObject<global::Java.Util.Locale> (native_locale, JniHandleOwnership.DoNotTransfer);
            __this.Locale = locale;
        }

        /// <summary>
        /// Locale read from and written to Java getLocale and setLocale; the managed side stores
        /// nothing.
        /// </summary>
        public virtual unsafe global::Java.Util.Locale Locale {
            [Register ("getLocale", "()Ljava/util/Locale;", "GetGetLocaleHandler")]
            get {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLocale.()Ljava/util/Locale;", this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Util.Locale> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setLocale", "(Ljava/util/Locale;)V", "GetSetLocale_Ljava_util_Locale_Handler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null Locale is sent as a null JNI reference instead of dereferencing
                // value.Handle, so the Java setter decides what null means.
                __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setLocale.(Ljava/util/Locale;)V", this, __args);
            }
        }

        // MaxDate

        static Delegate cb_getMaxDate;
        /// <summary>
        /// Connector for getMaxDate.
        /// </summary>
        static Delegate GetGetMaxDateHandler ()
        {
            if (cb_getMaxDate == null)
                cb_getMaxDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMaxDate);
            return cb_getMaxDate;
        }

        /// <summary>
        /// Hands the managed MaxDate back to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetMaxDate (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.MaxDate);
        }

        static Delegate cb_setMaxDate_Ljava_util_Calendar_;
        static Delegate GetSetMaxDate_Ljava_util_Calendar_Handler ()
        {
            if (cb_setMaxDate_Ljava_util_Calendar_ == null)
                cb_setMaxDate_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMaxDate_Ljava_util_Calendar_);
            return cb_setMaxDate_Ljava_util_Calendar_;
        }

        /// <summary>
        /// Java entry for setMaxDate. The Calendar handle is wrapped with DoNotTransfer and written
        /// through the virtual MaxDate setter, so managed overrides run.
        /// </summary>
        static void n_SetMaxDate_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_calendar)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var calendar = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_calendar, JniHandleOwnership.DoNotTransfer);
            __this.MaxDate = calendar;
        }

        /// <summary>
        /// Upper date bound stored on the Java side and exchanged as a java.util.Calendar in both
        /// directions.
        /// </summary>
        public virtual unsafe global::Java.Util.Calendar MaxDate {
            [Register ("getMaxDate", "()Ljava/util/Calendar;", "GetGetMaxDateHandler")]
            get {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getMaxDate.()Ljava/util/Calendar;", this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setMaxDate", "(Ljava/util/Calendar;)V", "GetSetMaxDate_Ljava_util_Calendar_Handler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null Calendar is passed to Java as a null reference rather than causing a
                // NullReferenceException on Handle.
                __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setMaxDate.(Ljava/util/Calendar;)V", this, __args);
            }
        }

        // MaxYear

        static Delegate cb_getMaxYear;
        /// <summary>
        /// Connector for getMaxYear. MaxYear has no setter here; SetYearRange is the bound method
        /// that takes year bounds.
        /// </summary>
        static Delegate GetGetMaxYearHandler ()
        {
            if (cb_getMaxYear == null)
                cb_getMaxYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxYear);
            return cb_getMaxYear;
        }

        /// <summary>
        /// Returns the int from the possibly overridden MaxYear property to Java unchanged.
        /// </summary>
        static int n_GetMaxYear (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MaxYear;
        }

        /// <summary>
        /// Largest year as reported by Java getMaxYear, with signature ()I.
        /// </summary>
        public virtual unsafe int MaxYear {
            [Register ("getMaxYear", "()I", "GetGetMaxYearHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getMaxYear.()I", this, null);
            }
        }

        // MinDate

        static Delegate cb_getMinDate;
        /// <summary>
        /// Connector for getMinDate.
        /// </summary>
        static Delegate GetGetMinDateHandler ()
        {
            if (cb_getMinDate == null)
                cb_getMinDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMinDate);
            return cb_getMinDate;
        }

        /// <summary>
        /// Returns the managed MinDate to Java as a local reference.
        /// </summary>
        static IntPtr n_GetMinDate (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.MinDate);
        }

        static Delegate cb_setMinDate_Ljava_util_Calendar_;
        static Delegate GetSetMinDate_Ljava_util_Calendar_Handler ()
        {
            if (cb_setMinDate_Ljava_util_Calendar_ == null)
                cb_setMinDate_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMinDate_Ljava_util_Calendar_);
            return cb_setMinDate_Ljava_util_Calendar_;
        }

        /// <summary>
        /// Java entry for setMinDate: wraps the Calendar without ownership and routes it through
        /// the virtual setter.
        /// </summary>
        static void n_SetMinDate_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_calendar)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var calendar = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_calendar, JniHandleOwnership.DoNotTransfer);
            __this.MinDate = calendar;
        }

        /// <summary>
        /// Lower date bound, a java.util.Calendar read from and written to Java each time.
        /// </summary>
        public virtual unsafe global::Java.Util.Calendar MinDate {
            [Register ("getMinDate", "()Ljava/util/Calendar;", "GetGetMinDateHandler")]
            get {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getMinDate.()Ljava/util/Calendar;", this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setMinDate", "(Ljava/util/Calendar;)V", "GetSetMinDate_Ljava_util_Calendar_Handler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Null maps to IntPtr.Zero, the JNI null reference.
                __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setMinDate.(Ljava/util/Calendar;)V", this, __args);
            }
        }

        // MinYear

        static Delegate cb_getMinYear;
        /// <summary>
        /// Connector for getMinYear, the counterpart of the MaxYear connector.
        /// </summary>
        static Delegate GetGetMinYearHandler ()
        {
            if (cb_getMinYear == null)
                cb_getMinYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinYear);
            return cb_getMinYear;
        }

        /// <summary>
        /// Returns MinYear to Java as a plain int.
        /// </summary>
        static int n_GetMinYear (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MinYear;
        }

        /// <summary>
        /// Smallest year as reported by Java getMinYear; read-only here.
        /// </summary>
        public virtual unsafe int MinYear {
            [Register ("getMinYear", "()I", "GetGetMinYearHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getMinYear.()I", this, null);
            }
        }

        // OnDateSetListener

        static Delegate cb_getOnDateSetListener;
        /// <summary>
        /// Connector for getOnDateSetListener.
        /// </summary>
        static Delegate GetGetOnDateSetListenerHandler ()
        {
            if (cb_getOnDateSetListener == null)
                cb_getOnDateSetListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOnDateSetListener);
            return cb_getOnDateSetListener;
        }

        /// <summary>
        /// Returns the managed listener's Java peer as a local reference for the Java caller.
        /// </summary>
        static IntPtr n_GetOnDateSetListener (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.OnDateSetListener);
        }

        static Delegate cb_setOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_;
        static Delegate GetSetOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_Handler ()
        {
            if (cb_setOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_ == null)
                cb_setOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_);
            return cb_setOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_;
        }

        /// <summary>
        /// Java entry for setOnDateSetListener. GetObject wraps the incoming listener as
        /// IOnDateSetListener, using IOnDateSetListenerInvoker when it is a plain Java object.
        /// </summary>
        static void n_SetOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = global::Java.Lang.Object.GetObject<IOnDateSetListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.OnDateSetListener = listener;
        }

        /// <summary>
        /// The listener Java notifies when a date is set. The DateSet event writes this property
        /// too, so a value assigned here and the event's implementor go through the same Java
        /// setter.
        /// </summary>
        public virtual unsafe IOnDateSetListener OnDateSetListener {
            [Register ("getOnDateSetListener", "()Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;", "GetGetOnDateSetListenerHandler")]
            get {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getOnDateSetListener.()Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;", this, null);
                // The returned reference is wrapped as IOnDateSetListener, with ownership of the
                // local reference taken by the wrapper.
                return global::Java.Lang.Object.GetObject<IOnDateSetListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setOnDateSetListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;)V", "GetSetOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_Handler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The interface has no Handle member, so the value is cast to Java.Lang.Object to
                // reach it. An implementation that is not a Java.Lang.Object fails this cast with
                // InvalidCastException.
                __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setOnDateSetListener.(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;)V", this, __args);
            }
        }

        // SelectedDay

        static Delegate cb_getSelectedDay;
        /// <summary>
        /// Connector for getSelectedDay.
        /// </summary>
        static Delegate GetGetSelectedDayHandler ()
        {
            if (cb_getSelectedDay == null)
                cb_getSelectedDay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectedDay);
            return cb_getSelectedDay;
        }

        /// <summary>
        /// Returns the managed SelectedDay to Java as a local reference.
        /// </summary>
        static IntPtr n_GetSelectedDay (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SelectedDay);
        }

        /// <summary>
        /// Currently selected day as a MonthAdapter.CalendarDay wrapper; read-only here.
        /// </summary>
        public virtual unsafe MonthAdapter.CalendarDay SelectedDay {
            [Register ("getSelectedDay", "()Lcom/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay;", "GetGetSelectedDayHandler")]
            get {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSelectedDay.()Lcom/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay;", this, null);
                // The result is wrapped as MonthAdapter.CalendarDay, and the wrapper takes the
                // local reference.
                return global::Java.Lang.Object.GetObject<MonthAdapter.CalendarDay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // StartDate

        static Delegate cb_getStartDate;
        /// <summary>
        /// Connector for getStartDate. StartDate has no setter, like EndDate.
        /// </summary>
        static Delegate GetGetStartDateHandler ()
        {
            if (cb_getStartDate == null)
                cb_getStartDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStartDate);
            return cb_getStartDate;
        }

        /// <summary>
        /// Returns StartDate to Java as a local reference.
        /// </summary>
        static IntPtr n_GetStartDate (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.StartDate);
        }

        /// <summary>
        /// Start of the range as reported by Java getStartDate, returned as a java.util.Calendar.
        /// </summary>
        public virtual unsafe global::Java.Util.Calendar StartDate {
            [Register ("getStartDate", "()Ljava/util/Calendar;", "GetGetStartDateHandler")]
            get {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getStartDate.()Ljava/util/Calendar;", this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // TimeZone

        static Delegate cb_getTimeZone;
        /// <summary>
        /// Connector for getTimeZone.
        /// </summary>
        static Delegate GetGetTimeZoneHandler ()
        {
            if (cb_getTimeZone == null)
                cb_getTimeZone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTimeZone);
            return cb_getTimeZone;
        }

        /// <summary>
        /// Returns the managed TimeZone to Java as a local reference.
        /// </summary>
        static IntPtr n_GetTimeZone (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.TimeZone);
        }

        static Delegate cb_setTimeZone_Ljava_util_TimeZone_;
        static Delegate GetSetTimeZone_Ljava_util_TimeZone_Handler ()
        {
            if (cb_setTimeZone_Ljava_util_TimeZone_ == null)
                cb_setTimeZone_Ljava_util_TimeZone_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTimeZone_Ljava_util_TimeZone_);
            return cb_setTimeZone_Ljava_util_TimeZone_;
        }

        /// <summary>
        /// Java entry for setTimeZone: wraps the incoming TimeZone with DoNotTransfer and writes it
        /// through the virtual property.
        /// </summary>
        static void n_SetTimeZone_Ljava_util_TimeZone_ (IntPtr jnienv, IntPtr native__this, IntPtr native_timeZone)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var timeZone = global::Java.Lang.Object.GetObject<global::Java.Util.TimeZone> (native_timeZone, JniHandleOwnership.DoNotTransfer);
            __this.TimeZone = timeZone;
        }

        /// <summary>
        /// Time zone exchanged with Java getTimeZone and setTimeZone; nothing is stored on the
        /// managed side.
        /// </summary>
        public virtual unsafe global::Java.Util.TimeZone TimeZone {
            [Register ("getTimeZone", "()Ljava/util/TimeZone;", "GetGetTimeZoneHandler")]
            get {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTimeZone.()Ljava/util/TimeZone;", this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Util.TimeZone> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setTimeZone", "(Ljava/util/TimeZone;)V", "GetSetTimeZone_Ljava_util_TimeZone_Handler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null TimeZone becomes a null JNI reference.
                __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setTimeZone.(Ljava/util/TimeZone;)V", this, __args);
            }
        }

        // AutoDismiss

        static Delegate cb_autoDismiss_Z;
        /// <summary>
        /// Connector for autoDismiss(Z)V.
        /// </summary>
        static Delegate GetAutoDismiss_ZHandler ()
        {
            if (cb_autoDismiss_Z == null)
                cb_autoDismiss_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_AutoDismiss_Z);
            return cb_autoDismiss_Z;
        }

        /// <summary>
        /// Java entry for autoDismiss: the JNI boolean arrives as a managed bool and reaches any
        /// override of AutoDismiss.
        /// </summary>
        static void n_AutoDismiss_Z (IntPtr jnienv, IntPtr native__this, bool autoDismiss)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.AutoDismiss (autoDismiss);
        }

        /// <summary>
        /// Sends one bool to Java autoDismiss(Z)V. It is bound as a method with no getter
        /// counterpart here.
        /// </summary>
        [Register ("autoDismiss", "(Z)V", "GetAutoDismiss_ZHandler")]
        public virtual unsafe void AutoDismiss (bool autoDismiss)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The bool is wrapped in the single argument slot that signature (Z)V expects.
            __args [0] = new JniArgumentValue (autoDismiss);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("autoDismiss.(Z)V", this, __args);
        }

        // DismissOnPause

        static Delegate cb_dismissOnPause_Z;
        /// <summary>
        /// Connector for dismissOnPause(Z)V.
        /// </summary>
        static Delegate GetDismissOnPause_ZHandler ()
        {
            if (cb_dismissOnPause_Z == null)
                cb_dismissOnPause_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_DismissOnPause_Z);
            return cb_dismissOnPause_Z;
        }

        /// <summary>
        /// Java entry for dismissOnPause, forwarding the flag to the virtual DismissOnPause.
        /// </summary>
        static void n_DismissOnPause_Z (IntPtr jnienv, IntPtr native__this, bool dismissOnPause)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DismissOnPause (dismissOnPause);
        }

        /// <summary>
        /// Sends one bool to Java dismissOnPause(Z)V. No getter for the flag is bound.
        /// </summary>
        [Register ("dismissOnPause", "(Z)V", "GetDismissOnPause_ZHandler")]
        public virtual unsafe void DismissOnPause (bool dismissOnPause)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (dismissOnPause);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("dismissOnPause.(Z)V", this, __args);
        }

        // GetDisabledDays

        static Delegate cb_getDisabledDays;
        /// <summary>
        /// Connector for getDisabledDays, whose result is a Java Calendar array.
        /// </summary>
        static Delegate GetGetDisabledDaysHandler ()
        {
            if (cb_getDisabledDays == null)
                cb_getDisabledDays = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDisabledDays);
            return cb_getDisabledDays;
        }

        /// <summary>
        /// Java entry for getDisabledDays. NewArray builds a new Java Calendar[] from the managed
        /// array and returns its local reference to Java.
        /// </summary>
        static IntPtr n_GetDisabledDays (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetDisabledDays ());
        }

        /// <summary>
        /// Returns the disabled days as a managed Calendar array.
        /// </summary>
        [Register ("getDisabledDays", "()[Ljava/util/Calendar;", "GetGetDisabledDaysHandler")]
        public virtual unsafe global::Java.Util.Calendar[] GetDisabledDays ()
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDisabledDays.()[Ljava/util/Calendar;", this, null);
            // GetArray copies the Java Calendar[] into a new managed array of Calendar wrappers
            // and takes ownership of the returned local reference. Changing that managed array
            // later does not change the Java array.
            return (global::Java.Util.Calendar[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Util.Calendar));
        }

        // GetHighlightedDays

        static Delegate cb_getHighlightedDays;
        /// <summary>
        /// Connector for getHighlightedDays.
        /// </summary>
        static Delegate GetGetHighlightedDaysHandler ()
        {
            if (cb_getHighlightedDays == null)
                cb_getHighlightedDays = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHighlightedDays);
            return cb_getHighlightedDays;
        }

        /// <summary>
        /// Copies the managed result into a new Java Calendar[] for the Java caller.
        /// </summary>
        static IntPtr n_GetHighlightedDays (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetHighlightedDays ());
        }

        /// <summary>
        /// Returns the highlighted days as a managed copy of the Java Calendar[]. It is built by
        /// GetArray the same way as GetDisabledDays.
        /// </summary>
        [Register ("getHighlightedDays", "()[Ljava/util/Calendar;", "GetGetHighlightedDaysHandler")]
        public virtual unsafe global::Java.Util.Calendar[] GetHighlightedDays ()
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getHighlightedDays.()[Ljava/util/Calendar;", this, null);
            return (global::Java.Util.Calendar[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Util.Calendar));
        }

        // GetScrollOrientation

        static Delegate cb_getScrollOrientation;
        /// <summary>
        /// Connector for getScrollOrientation.
        /// </summary>
        static Delegate GetGetScrollOrientationHandler ()
        {
            if (cb_getScrollOrientation == null)
                cb_getScrollOrientation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScrollOrientation);
            return cb_getScrollOrientation;
        }

        /// <summary>
        /// Returns the managed ScrollOrientation's Java enum peer as a local reference.
        /// </summary>
        static IntPtr n_GetScrollOrientation (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetScrollOrientation ());
        }

        /// <summary>
        /// Reads the current scroll orientation from Java and wraps it as the nested
        /// ScrollOrientation enum class.
        /// </summary>
        [Register ("getScrollOrientation", "()Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$ScrollOrientation;", "GetGetScrollOrientationHandler")]
        public virtual unsafe ScrollOrientation GetScrollOrientation ()
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getScrollOrientation.()Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$ScrollOrientation;", this, null);
            // The Java enum reference is wrapped as ScrollOrientation, with the wrapper taking the
            // local reference.
            return global::Java.Lang.Object.GetObject<ScrollOrientation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // GetSelectableDays

        static Delegate cb_getSelectableDays;
        /// <summary>
        /// Connector for getSelectableDays.
        /// </summary>
        static Delegate GetGetSelectableDaysHandler ()
        {
            if (cb_getSelectableDays == null)
                cb_getSelectableDays = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectableDays);
            return cb_getSelectableDays;
        }

        /// <summary>
        /// Builds a new Java Calendar[] from the managed result.
        /// </summary>
        static IntPtr n_GetSelectableDays (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetSelectableDays ());
        }

        /// <summary>
        /// Returns the selectable days as a managed copy of the Java Calendar[].
        /// </summary>
        [Register ("getSelectableDays", "()[Ljava/util/Calendar;", "GetGetSelectableDaysHandler")]
        public virtual unsafe global::Java.Util.Calendar[] GetSelectableDays ()
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSelectableDays.()[Ljava/util/Calendar;", this, null);
            return (global::Java.Util.Calendar[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Util.Calendar));
        }

        // GetVersion

        static Delegate cb_getVersion;
        /// <summary>
        /// Connector for getVersion.
        /// </summary>
        static Delegate GetGetVersionHandler ()
        {
            if (cb_getVersion == null)
                cb_getVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVersion);
            return cb_getVersion;
        }

        /// <summary>
        /// Returns the managed Version's Java enum peer as a local reference.
        /// </summary>
        static IntPtr n_GetVersion (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetVersion ());
        }

        /// <summary>
        /// Reads the Java Version enum value and wraps it as the nested Version class.
        /// </summary>
        [Register ("getVersion", "()Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$Version;", "GetGetVersionHandler")]
        public virtual unsafe Version GetVersion ()
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getVersion.()Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$Version;", this, null);
            return global::Java.Lang.Object.GetObject<Version> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Initialize (listener, year, month, day)

        static Delegate cb_initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III;
        /// <summary>
        /// Connector for the four-argument initialize overload. Its name encodes the whole
        /// (L...;III)V signature so it stays apart from the Calendar overload.
        /// </summary>
        static Delegate GetInitialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_IIIHandler ()
        {
            if (cb_initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III == null)
                cb_initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_Initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III);
            return cb_initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III;
        }

        /// <summary>
        /// Java entry for initialize(listener, year, month, day). The listener handle is wrapped
        /// without ownership, and the three ints pass through unchanged in Java order.
        /// </summary>
        static void n_Initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III (IntPtr jnienv, IntPtr native__this, IntPtr native_callBack, int year, int monthOfYear, int dayOfMonth)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null listener handle yields null, which is forwarded to Initialize as is.
            var callBack = global::Java.Lang.Object.GetObject<IOnDateSetListener> (native_callBack, JniHandleOwnership.DoNotTransfer);
            __this.Initialize (callBack, year, monthOfYear, dayOfMonth);
        }

        /// <summary>
        /// Sets up the dialog with a listener and a starting date given as three ints. monthOfYear
        /// is forwarded as received, with no conversion here.
        /// </summary>
        [Register ("initialize", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;III)V", "GetInitialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_IIIHandler")]
        public virtual unsafe void Initialize (IOnDateSetListener callBack, int year, int monthOfYear, int dayOfMonth)
        {
            // Four slots: the listener handle, then year, monthOfYear and dayOfMonth. This order
            // must match the (L...;III)V signature, since JNI reads arguments by position.
            JniArgumentValue* __args = stackalloc JniArgumentValue [4];
            // A null callback is sent as a null JNI reference; a non-null one must be a
            // Java.Lang.Object for the cast to succeed.
            __args [0] = new JniArgumentValue (callBack == null ? IntPtr.Zero : ((global::Java.Lang.Object) callBack).Handle);
            __args [1] = new JniArgumentValue (year);
            __args [2] = new JniArgumentValue (monthOfYear);
            __args [3] = new JniArgumentValue (dayOfMonth);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("initialize.(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;III)V", this, __args);
        }

        // Initialize (listener, calendar)

        static Delegate cb_initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_Ljava_util_Calendar_;
        /// <summary>
        /// Connector for the listener-plus-Calendar initialize overload.
        /// </summary>
        static Delegate GetInitialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_Ljava_util_Calendar_Handler ()
        {
            if (cb_initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_Ljava_util_Calendar_ == null)
                cb_initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_Ljava_util_Calendar_);
            return cb_initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_Ljava_util_Calendar_;
        }

        /// <summary>
        /// Java entry for initialize(listener, Calendar): both references are wrapped with
        /// DoNotTransfer before the virtual overload is called.
        /// </summary>
        static void n_Initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_callBack, IntPtr native_initialSelection)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var callBack = global::Java.Lang.Object.GetObject<IOnDateSetListener> (native_callBack, JniHandleOwnership.DoNotTransfer);
            // A null initialSelection handle becomes a null Calendar.
            var initialSelection = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_initialSelection, JniHandleOwnership.DoNotTransfer);
            __this.Initialize (callBack, initialSelection);
        }

        /// <summary>
        /// Sets up the dialog with a listener and a starting date held in a java.util.Calendar.
        /// </summary>
        [Register ("initialize", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;Ljava/util/Calendar;)V", "GetInitialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_Ljava_util_Calendar_Handler")]
        public virtual unsafe void Initialize (IOnDateSetListener callBack, global::Java.Util.Calendar initialSelection)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (callBack == null ? IntPtr.Zero : ((global::Java.Lang.Object) callBack).Handle);
            // A null initialSelection is passed as a null reference.
            __args [1] = new JniArgumentValue (initialSelection == null ? IntPtr.Zero : initialSelection.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("initialize.(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;Ljava/util/Calendar;)V", this, __args);
        }

        // IsHighlighted

        static Delegate cb_isHighlighted_III;
        /// <summary>
        /// Connector for isHighlighted(III)Z.
        /// </summary>
        static Delegate GetIsHighlighted_IIIHandler ()
        {
            if (cb_isHighlighted_III == null)
                cb_isHighlighted_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, bool>) n_IsHighlighted_III);
            return cb_isHighlighted_III;
        }

        /// <summary>
        /// Java entry for isHighlighted. It returns the managed override's bool as the JNI boolean
        /// result.
        /// </summary>
        static bool n_IsHighlighted_III (IntPtr jnienv, IntPtr native__this, int year, int month, int day)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsHighlighted (year, month, day);
        }

        /// <summary>
        /// Asks Java whether the given day is highlighted. The three ints are sent unchanged, as
        /// year, month and day.
        /// </summary>
        [Register ("isHighlighted", "(III)Z", "GetIsHighlighted_IIIHandler")]
        public virtual unsafe bool IsHighlighted (int year, int month, int day)
        {
            // Three slots in the order of signature (III)Z. Swapping month and day here would
            // silently query a different date.
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (year);
            __args [1] = new JniArgumentValue (month);
            __args [2] = new JniArgumentValue (day);
            // Returns Java's boolean directly; no managed state is consulted.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isHighlighted.(III)Z", this, __args);
        }

        // IsOutOfRange

        static Delegate cb_isOutOfRange_III;
        /// <summary>
        /// Connector for isOutOfRange(III)Z.
        /// </summary>
        static Delegate GetIsOutOfRange_IIIHandler ()
        {
            if (cb_isOutOfRange_III == null)
                cb_isOutOfRange_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, bool>) n_IsOutOfRange_III);
            return cb_isOutOfRange_III;
        }

        /// <summary>
        /// Java entry for isOutOfRange, forwarding the three ints to the virtual method and
        /// returning its bool.
        /// </summary>
        static bool n_IsOutOfRange_III (IntPtr jnienv, IntPtr native__this, int year, int month, int day)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsOutOfRange (year, month, day);
        }

        /// <summary>
        /// Asks Java whether year, month and day fall outside the allowed range. Its arguments
        /// follow the same order as IsHighlighted.
        /// </summary>
        [Register ("isOutOfRange", "(III)Z", "GetIsOutOfRange_IIIHandler")]
        public virtual unsafe bool IsOutOfRange (int year, int month, int day)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (year);
            __args [1] = new JniArgumentValue (month);
            __args [2] = new JniArgumentValue (day);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isOutOfRange.(III)Z", this, __args);
        }

        // NewInstance

        [Register ("newInstance", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;)Lcom/calrario/materialdatetimepicker/date/DatePickerDialog;", "")]
        public static unsafe DatePickerDialog NewInstance (IOnDateSetListener callback)
        {
            // Static factory that takes only a listener. It has no connector because Java static
            // methods cannot be overridden, so the call goes through StaticMethods.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
            // The static method key includes the full return type, so each overload resolves its
            // own method ID.
            var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;)Lcom/calrario/materialdatetimepicker/date/DatePickerDialog;", __args);
            // The returned dialog reference is local; TransferLocalRef lets the new wrapper own
            // it.
            return global::Java.Lang.Object.GetObject<DatePickerDialog> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Factory taking a listener and a starting year, month and day. Its arguments follow the
        /// order of its (L...;III) signature.
        /// </summary>
        [Register ("newInstance", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;III)Lcom/calrario/materialdatetimepicker/date/DatePickerDialog;", "")]
        public static unsafe DatePickerDialog NewInstance (IOnDateSetListener callBack, int year, int monthOfYear, int dayOfMonth)
        {
            // Four slots, listener first, then the three date ints.
            JniArgumentValue* __args = stackalloc JniArgumentValue [4];
            __args [0] = new JniArgumentValue (callBack == null ? IntPtr.Zero : ((global::Java.Lang.Object) callBack).Handle);
            __args [1] = new JniArgumentValue (year);
            __args [2] = new JniArgumentValue (monthOfYear);
            __args [3] = new JniArgumentValue (dayOfMonth);
            // Dispatched as a static call; no instance or ThresholdClass is involved.
            var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;III)Lcom/calrario/materialdatetimepicker/date/DatePickerDialog;", __args);
            return global::Java.Lang.Object.GetObject<DatePickerDialog> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Factory taking a listener and a starting Calendar. A null for either argument is passed
        /// on as a null reference.
        /// </summary>
        [Register ("newInstance", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;Ljava/util/Calendar;)Lcom/calrario/materialdatetimepicker/date/DatePickerDialog;", "")]
        public static unsafe DatePickerDialog NewInstance (IOnDateSetListener callback, global::Java.Util.Calendar initialSelection)
        {
            // Two slots matching signature (L...OnDateSetListener;Ljava/util/Calendar;).
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
            __args [1] = new JniArgumentValue (initialSelection == null ? IntPtr.Zero : initialSelection.Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;Ljava/util/Calendar;)Lcom/calrario/materialdatetimepicker/date/DatePickerDialog;", __args);
            return global::Java.Lang.Object.GetObject<DatePickerDialog> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // NotifyOnDateListener

        static Delegate cb_notifyOnDateListener;
        /// <summary>
        /// Connector for notifyOnDateListener()V.
        /// </summary>
        static Delegate GetNotifyOnDateListenerHandler ()
        {
            if (cb_notifyOnDateListener == null)
                cb_notifyOnDateListener = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NotifyOnDateListener);
            return cb_notifyOnDateListener;
        }

        /// <summary>
        /// Java entry for notifyOnDateListener, forwarding to the virtual method so managed
        /// overrides run.
        /// </summary>
        static void n_NotifyOnDateListener (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.NotifyOnDateListener ();
        }

        /// <summary>
        /// Asks the Java side to notify its date listener. It takes no arguments and returns
        /// nothing.
        /// </summary>
        [Register ("notifyOnDateListener", "()V", "GetNotifyOnDateListenerHandler")]
        public virtual unsafe void NotifyOnDateListener ()
        {
            // No arguments, so null is passed instead of a buffer.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("notifyOnDateListener.()V", this, null);
        }

        // OnClick

        static Delegate cb_onClick_Landroid_view_View_;
        /// <summary>
        /// Connector for onClick(View), backing the View.IOnClickListener implementation.
        /// </summary>
        static Delegate GetOnClick_Landroid_view_View_Handler ()
        {
            if (cb_onClick_Landroid_view_View_ == null)
                cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClick_Landroid_view_View_);
            return cb_onClick_Landroid_view_View_;
        }

        /// <summary>
        /// Java entry for onClick. The clicked View handle is wrapped without ownership before the
        /// virtual OnClick runs.
        /// </summary>
        static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var v = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_v, JniHandleOwnership.DoNotTransfer);
            __this.OnClick (v);
        }

        /// <summary>
        /// Implements View.IOnClickListener by forwarding the clicked view to Java onClick. A null
        /// view is sent as a null reference.
        /// </summary>
        [Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
        public virtual unsafe void OnClick (global::Android.Views.View v)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (v == null ? IntPtr.Zero : v.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("onClick.(Landroid/view/View;)V", this, __args);
        }

        // OnDayOfMonthSelected

        static Delegate cb_onDayOfMonthSelected_III;
        /// <summary>
        /// Connector for onDayOfMonthSelected(III)V.
        /// </summary>
        static Delegate GetOnDayOfMonthSelected_IIIHandler ()
        {
            if (cb_onDayOfMonthSelected_III == null)
                cb_onDayOfMonthSelected_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_OnDayOfMonthSelected_III);
            return cb_onDayOfMonthSelected_III;
        }

        /// <summary>
        /// Java entry for onDayOfMonthSelected, passing year, month and day unchanged to the
        /// virtual method.
        /// </summary>
        static void n_OnDayOfMonthSelected_III (IntPtr jnienv, IntPtr native__this, int year, int month, int day)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnDayOfMonthSelected (year, month, day);
        }

        /// <summary>
        /// Tells the Java dialog that a day was picked, given as three ints in the order of
        /// signature (III)V.
        /// </summary>
        [Register ("onDayOfMonthSelected", "(III)V", "GetOnDayOfMonthSelected_IIIHandler")]
        public virtual unsafe void OnDayOfMonthSelected (int year, int month, int day)
        {
            // Year, month and day occupy slots 0, 1 and 2 in that order.
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (year);
            __args [1] = new JniArgumentValue (month);
            __args [2] = new JniArgumentValue (day);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("onDayOfMonthSelected.(III)V", this, __args);
        }

        // OnYearSelected

        static Delegate cb_onYearSelected_I;
        /// <summary>
        /// Connector for onYearSelected(I)V.
        /// </summary>
        static Delegate GetOnYearSelected_IHandler ()
        {
            if (cb_onYearSelected_I == null)
                cb_onYearSelected_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnYearSelected_I);
            return cb_onYearSelected_I;
        }

        /// <summary>
        /// Java entry for onYearSelected, forwarding the year to the virtual method.
        /// </summary>
        static void n_OnYearSelected_I (IntPtr jnienv, IntPtr native__this, int year)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnYearSelected (year);
        }

        /// <summary>
        /// Tells the Java dialog that a year was picked.
        /// </summary>
        [Register ("onYearSelected", "(I)V", "GetOnYearSelected_IHandler")]
        public virtual unsafe void OnYearSelected (int year)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (year);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("onYearSelected.(I)V", this, __args);
        }

        // RegisterOnDateChangedListener

        static Delegate cb_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
        /// <summary>
        /// Connector for registerOnDateChangedListener.
        /// </summary>
        static Delegate GetRegisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_Handler ()
        {
            if (cb_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ == null)
                cb_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_);
            return cb_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
        }

        /// <summary>
        /// Java entry for registerOnDateChangedListener.
        /// </summary>
        static void n_RegisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The listener is wrapped as IOnDateChangedListenerSupport, through
            // IOnDateChangedListenerSupportInvoker when it is a plain Java object.
            var listener = global::Java.Lang.Object.GetObject<IOnDateChangedListenerSupport> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.RegisterOnDateChangedListener (listener);
        }

        /// <summary>
        /// Registers a listener whose onDateChanged Java calls. It is paired with
        /// UnregisterOnDateChangedListener, which receives the same kind of argument.
        /// </summary>
        [Register ("registerOnDateChangedListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener;)V", "GetRegisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_Handler")]
        public virtual unsafe void RegisterOnDateChangedListener (IOnDateChangedListenerSupport listener)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The listener's Java handle is reached through a cast to Java.Lang.Object; null is
            // sent as a null reference.
            __args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("registerOnDateChangedListener.(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener;)V", this, __args);
        }

        // SetAccentColor (string)

        static Delegate cb_setAccentColor_Ljava_lang_String_;
        /// <summary>
        /// Connector for the string overload setAccentColor(Ljava/lang/String;)V.
        /// </summary>
        static Delegate GetSetAccentColor_Ljava_lang_String_Handler ()
        {
            if (cb_setAccentColor_Ljava_lang_String_ == null)
                cb_setAccentColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAccentColor_Ljava_lang_String_);
            return cb_setAccentColor_Ljava_lang_String_;
        }

        /// <summary>
        /// Java entry for the string overload of setAccentColor.
        /// </summary>
        static void n_SetAccentColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_color)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetString copies the Java string into a managed string. DoNotTransfer leaves the
            // Java reference to the caller.
            var color = JNIEnv.GetString (native_color, JniHandleOwnership.DoNotTransfer);
            __this.SetAccentColor (color);
        }

        /// <summary>
        /// Sends the color as a Java string to setAccentColor(String). The text is not parsed or
        /// checked here.
        /// </summary>
        [Register ("setAccentColor", "(Ljava/lang/String;)V", "GetSetAccentColor_Ljava_lang_String_Handler")]
        public virtual unsafe void SetAccentColor (string color)
        {
            // Creates a Java string local reference from the managed text before the call.
            IntPtr native_color = JNIEnv.NewString (color);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_color);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setAccentColor.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Deleted in finally, so the local reference is released even when the Java call
                // throws. The JNI local reference table has limited room.
                JNIEnv.DeleteLocalRef (native_color);
            }
        }

        // SetCancelColor

        static Delegate cb_setCancelColor_I;
        /// <summary>
        /// Connector for the int overload setCancelColor(I)V.
        /// </summary>
        static Delegate GetSetCancelColor_IHandler ()
        {
            if (cb_setCancelColor_I == null)
                cb_setCancelColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCancelColor_I);
            return cb_setCancelColor_I;
        }

        /// <summary>
        /// Java entry for setCancelColor(int), forwarding the color to the virtual int overload.
        /// </summary>
        static void n_SetCancelColor_I (IntPtr jnienv, IntPtr native__this, int color)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetCancelColor (color);
        }

        /// <summary>
        /// Sends the cancel color as an int with no conversion.
        /// </summary>
        [Register ("setCancelColor", "(I)V", "GetSetCancelColor_IHandler")]
        public virtual unsafe void SetCancelColor (int color)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (color);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setCancelColor.(I)V", this, __args);
        }

        /// <summary>
        /// Connector delegate for the string overload. It is kept apart from the int overload's
        /// field because each JNI signature needs its own native entry.
        /// </summary>
        static Delegate cb_setCancelColor_Ljava_lang_String_;
        /// <summary>
        /// Connector for setCancelColor(Ljava/lang/String;)V.
        /// </summary>
        static Delegate GetSetCancelColor_Ljava_lang_String_Handler ()
        {
            if (cb_setCancelColor_Ljava_lang_String_ == null)
                cb_setCancelColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCancelColor_Ljava_lang_String_);
            return cb_setCancelColor_Ljava_lang_String_;
        }

        /// <summary>
        /// Java entry for the string overload. The Java string is copied into a managed string
        /// before the virtual method runs.
        /// </summary>
        static void n_SetCancelColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_color)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var color = JNIEnv.GetString (native_color, JniHandleOwnership.DoNotTransfer);
            __this.SetCancelColor (color);
        }

        /// <summary>
        /// Sends the cancel color as a Java string. The string follows the same create-call-delete
        /// steps as SetAccentColor(string).
        /// </summary>
        [Register ("setCancelColor", "(Ljava/lang/String;)V", "GetSetCancelColor_Ljava_lang_String_Handler")]
        public virtual unsafe void SetCancelColor (string color)
        {
            IntPtr native_color = JNIEnv.NewString (color);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_color);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setCancelColor.(Ljava/lang/String;)V", this, __args);
            } finally {
                // The Java string is released in finally whether or not the call succeeds.
                JNIEnv.DeleteLocalRef (native_color);
            }
        }

        // SetCancelText

        static Delegate cb_setCancelText_I;
        /// <summary>
        /// Connector for setCancelText(I)V.
        /// </summary>
        static Delegate GetSetCancelText_IHandler ()
        {
            if (cb_setCancelText_I == null)
                cb_setCancelText_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCancelText_I);
            return cb_setCancelText_I;
        }

        /// <summary>
        /// Java entry for setCancelText(int). The int cancelResid reaches the virtual overload
        /// unchanged.
        /// </summary>
        static void n_SetCancelText_I (IntPtr jnienv, IntPtr native__this, int cancelResid)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetCancelText (cancelResid);
        }

        /// <summary>
        /// Sends the int cancelResid to Java unchanged. Only the string overload sends literal
        /// text.
        /// </summary>
        [Register ("setCancelText", "(I)V", "GetSetCancelText_IHandler")]
        public virtual unsafe void SetCancelText (int cancelResid)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (cancelResid);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setCancelText.(I)V", this, __args);
        }

        /// <summary>
        /// Connector delegate field for the string overload of setCancelText.
        /// </summary>
        static Delegate cb_setCancelText_Ljava_lang_String_;
        static Delegate GetSetCancelText_Ljava_lang_String_Handler ()
        {
            if (cb_setCancelText_Ljava_lang_String_ == null)
                cb_setCancelText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCancelText_Ljava_lang_String_);
            return cb_setCancelText_Ljava_lang_String_;
        }

        /// <summary>
        /// Java entry for setCancelText(String), copying the text into a managed string first.
        /// </summary>
        static void n_SetCancelText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cancelString)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var cancelString = JNIEnv.GetString (native_cancelString, JniHandleOwnership.DoNotTransfer);
            __this.SetCancelText (cancelString);
        }

        /// <summary>
        /// Sends literal cancel text as a Java string.
        /// </summary>
        [Register ("setCancelText", "(Ljava/lang/String;)V", "GetSetCancelText_Ljava_lang_String_Handler")]
        public virtual unsafe void SetCancelText (string cancelString)
        {
            IntPtr native_cancelString = JNIEnv.NewString (cancelString);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_cancelString);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setCancelText.(Ljava/lang/String;)V", this, __args);
            } finally {
                // The temporary Java string is deleted in finally.
                JNIEnv.DeleteLocalRef (native_cancelString);
            }
        }

        // SetDateRangeLimiter

        static Delegate cb_setDateRangeLimiter_Lcom_calrario_materialdatetimepicker_date_DateRangeLimiter_;
        /// <summary>
        /// Connector for setDateRangeLimiter.
        /// </summary>
        static Delegate GetSetDateRangeLimiter_Lcom_calrario_materialdatetimepicker_date_DateRangeLimiter_Handler ()
        {
            if (cb_setDateRangeLimiter_Lcom_calrario_materialdatetimepicker_date_DateRangeLimiter_ == null)
                cb_setDateRangeLimiter_Lcom_calrario_materialdatetimepicker_date_DateRangeLimiter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDateRangeLimiter_Lcom_calrario_materialdatetimepicker_date_DateRangeLimiter_);
            return cb_setDateRangeLimiter_Lcom_calrario_materialdatetimepicker_date_DateRangeLimiter_;
        }

        /// <summary>
        /// Java entry for setDateRangeLimiter.
        /// </summary>
        static void n_SetDateRangeLimiter_Lcom_calrario_materialdatetimepicker_date_DateRangeLimiter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dateRangeLimiter)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The limiter is wrapped as IDateRangeLimiter without taking the reference.
            var dateRangeLimiter = global::Java.Lang.Object.GetObject<IDateRangeLimiter> (native_dateRangeLimiter, JniHandleOwnership.DoNotTransfer);
            __this.SetDateRangeLimiter (dateRangeLimiter);
        }

        /// <summary>
        /// Passes a range-limiter object to Java. It must be a Java.Lang.Object so its handle can
        /// be sent.
        /// </summary>
        [Register ("setDateRangeLimiter", "(Lcom/calrario/materialdatetimepicker/date/DateRangeLimiter;)V", "GetSetDateRangeLimiter_Lcom_calrario_materialdatetimepicker_date_DateRangeLimiter_Handler")]
        public virtual unsafe void SetDateRangeLimiter (IDateRangeLimiter dateRangeLimiter)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null limiter is sent as a null reference.
            __args [0] = new JniArgumentValue (dateRangeLimiter == null ? IntPtr.Zero : ((global::Java.Lang.Object) dateRangeLimiter).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setDateRangeLimiter.(Lcom/calrario/materialdatetimepicker/date/DateRangeLimiter;)V", this, __args);
        }

        // SetDisabledDays

        static Delegate cb_setDisabledDays_arrayLjava_util_Calendar_;
        /// <summary>
        /// Connector for setDisabledDays([Ljava/util/Calendar;)V.
        /// </summary>
        static Delegate GetSetDisabledDays_arrayLjava_util_Calendar_Handler ()
        {
            if (cb_setDisabledDays_arrayLjava_util_Calendar_ == null)
                cb_setDisabledDays_arrayLjava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDisabledDays_arrayLjava_util_Calendar_);
            return cb_setDisabledDays_arrayLjava_util_Calendar_;
        }

        /// <summary>
        /// Java entry for setDisabledDays, which moves the array both ways.
        /// </summary>
        static void n_SetDisabledDays_arrayLjava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_disabledDays)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the Java array into a managed Calendar[]; the Java array reference
            // stays with the caller.
            var disabledDays = (global::Java.Util.Calendar[]) JNIEnv.GetArray (native_disabledDays, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Util.Calendar));
            // The managed array is passed to the virtual method, which may change its elements.
            __this.SetDisabledDays (disabledDays);
            // Any element the managed code replaced is copied back into the Java array, so the
            // Java caller sees the change. A null array skips the copy.
            if (disabledDays != null)
                JNIEnv.CopyArray (disabledDays, native_disabledDays);
        }

        /// <summary>
        /// Sends an array of Calendars to Java. For example, three Calendars become a three-element
        /// Java array, and after the call those three slots are refreshed from it.
        /// </summary>
        [Register ("setDisabledDays", "([Ljava/util/Calendar;)V", "GetSetDisabledDays_arrayLjava_util_Calendar_Handler")]
        public virtual unsafe void SetDisabledDays (global::Java.Util.Calendar[] disabledDays)
        {
            // NewArray builds a new Java Calendar[] holding the managed elements' Java references.
            IntPtr native_disabledDays = JNIEnv.NewArray (disabledDays);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_disabledDays);
                // The array is sent as its single argument.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setDisabledDays.([Ljava/util/Calendar;)V", this, __args);
            } finally {
                // Runs in finally, so the copy-back and release also happen when the Java call
                // throws. They are skipped when no array was passed.
                if (disabledDays != null) {
                    // Elements the Java side replaced are copied back into the caller's managed
                    // array.
                    JNIEnv.CopyArray (native_disabledDays, disabledDays);
                    // The temporary Java array's local reference is released.
                    JNIEnv.DeleteLocalRef (native_disabledDays);
                }
            }
        }

        // SetHighlightedDays

        static Delegate cb_setHighlightedDays_arrayLjava_util_Calendar_;
        /// <summary>
        /// Connector for setHighlightedDays.
        /// </summary>
        static Delegate GetSetHighlightedDays_arrayLjava_util_Calendar_Handler ()
        {
            if (cb_setHighlightedDays_arrayLjava_util_Calendar_ == null)
                cb_setHighlightedDays_arrayLjava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHighlightedDays_arrayLjava_util_Calendar_);
            return cb_setHighlightedDays_arrayLjava_util_Calendar_;
        }

        /// <summary>
        /// Java entry for setHighlightedDays. It copies the Java array in, calls the virtual
        /// method, then writes changes back.
        /// </summary>
        static void n_SetHighlightedDays_arrayLjava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_highlightedDays)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var highlightedDays = (global::Java.Util.Calendar[]) JNIEnv.GetArray (native_highlightedDays, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Util.Calendar));
            __this.SetHighlightedDays (highlightedDays);
            // Managed element changes are copied back to the Java array unless it was null.
            if (highlightedDays != null)
                JNIEnv.CopyArray (highlightedDays, native_highlightedDays);
        }

        /// <summary>
        /// Sends highlighted days as a Java Calendar[], using the same copy-in and copy-back as
        /// SetDisabledDays.
        /// </summary>
        [Register ("setHighlightedDays", "([Ljava/util/Calendar;)V", "GetSetHighlightedDays_arrayLjava_util_Calendar_Handler")]
        public virtual unsafe void SetHighlightedDays (global::Java.Util.Calendar[] highlightedDays)
        {
            IntPtr native_highlightedDays = JNIEnv.NewArray (highlightedDays);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_highlightedDays);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setHighlightedDays.([Ljava/util/Calendar;)V", this, __args);
            } finally {
                // The copy-back and release run only for a non-null array and happen even if the
                // call throws.
                if (highlightedDays != null) {
                    JNIEnv.CopyArray (native_highlightedDays, highlightedDays);
                    JNIEnv.DeleteLocalRef (native_highlightedDays);
                }
            }
        }

        // SetOkColor

        static Delegate cb_setOkColor_I;
        /// <summary>
        /// Connector for setOkColor(I)V.
        /// </summary>
        static Delegate GetSetOkColor_IHandler ()
        {
            if (cb_setOkColor_I == null)
                cb_setOkColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOkColor_I);
            return cb_setOkColor_I;
        }

        /// <summary>
        /// Java entry for setOkColor(int).
        /// </summary>
        static void n_SetOkColor_I (IntPtr jnienv, IntPtr native__this, int color)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetOkColor (color);
        }

        /// <summary>
        /// Sends the OK button color as an int.
        /// </summary>
        [Register ("setOkColor", "(I)V", "GetSetOkColor_IHandler")]
        public virtual unsafe void SetOkColor (int color)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (color);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setOkColor.(I)V", this, __args);
        }

        /// <summary>
        /// Connector delegate field for the string overload of setOkColor.
        /// </summary>
        static Delegate cb_setOkColor_Ljava_lang_String_;
        static Delegate GetSetOkColor_Ljava_lang_String_Handler ()
        {
            if (cb_setOkColor_Ljava_lang_String_ == null)
                cb_setOkColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOkColor_Ljava_lang_String_);
            return cb_setOkColor_Ljava_lang_String_;
        }

        /// <summary>
        /// Java entry for setOkColor(String). The Java string is copied into a managed string
        /// before the call.
        /// </summary>
        static void n_SetOkColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_color)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var color = JNIEnv.GetString (native_color, JniHandleOwnership.DoNotTransfer);
            __this.SetOkColor (color);
        }

        /// <summary>
        /// Sends the OK color as a Java string, created before the call and deleted after it.
        /// </summary>
        [Register ("setOkColor", "(Ljava/lang/String;)V", "GetSetOkColor_Ljava_lang_String_Handler")]
        public virtual unsafe void SetOkColor (string color)
        {
            IntPtr native_color = JNIEnv.NewString (color);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_color);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setOkColor.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Released in finally so a failing Java call does not leave the string reference
                // behind.
                JNIEnv.DeleteLocalRef (native_color);
            }
        }

        // SetOkText

        static Delegate cb_setOkText_I;
        /// <summary>
        /// Connector for setOkText(I)V.
        /// </summary>
        static Delegate GetSetOkText_IHandler ()
        {
            if (cb_setOkText_I == null)
                cb_setOkText_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOkText_I);
            return cb_setOkText_I;
        }

        /// <summary>
        /// Java entry for setOkText(int), forwarding okResid unchanged.
        /// </summary>
        static void n_SetOkText_I (IntPtr jnienv, IntPtr native__this, int okResid)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetOkText (okResid);
        }

        /// <summary>
        /// Sends the int okResid to Java. Only the string overload sends literal text.
        /// </summary>
        [Register ("setOkText", "(I)V", "GetSetOkText_IHandler")]
        public virtual unsafe void SetOkText (int okResid)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (okResid);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setOkText.(I)V", this, __args);
        }

        /// <summary>
        /// Connector delegate field for the string overload of setOkText.
        /// </summary>
        static Delegate cb_setOkText_Ljava_lang_String_;
        static Delegate GetSetOkText_Ljava_lang_String_Handler ()
        {
            if (cb_setOkText_Ljava_lang_String_ == null)
                cb_setOkText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOkText_Ljava_lang_String_);
            return cb_setOkText_Ljava_lang_String_;
        }

        /// <summary>
        /// Java entry for setOkText(String).
        /// </summary>
        static void n_SetOkText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_okString)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var okString = JNIEnv.GetString (native_okString, JniHandleOwnership.DoNotTransfer);
            __this.SetOkText (okString);
        }

        /// <summary>
        /// Sends literal OK text as a Java string.
        /// </summary>
        [Register ("setOkText", "(Ljava/lang/String;)V", "GetSetOkText_Ljava_lang_String_Handler")]
        public virtual unsafe void SetOkText (string okString)
        {
            IntPtr native_okString = JNIEnv.NewString (okString);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_okString);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setOkText.(Ljava/lang/String;)V", this, __args);
            } finally {
                // The temporary Java string is deleted whether or not the call succeeds.
                JNIEnv.DeleteLocalRef (native_okString);
            }
        }

        // SetOnCancelListener

        static Delegate cb_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_;
        /// <summary>
        /// Connector for setOnCancelListener.
        /// </summary>
        static Delegate GetSetOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_Handler ()
        {
            if (cb_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_ == null)
                cb_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_);
            return cb_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_;
        }

        /// <summary>
        /// Java entry for setOnCancelListener. The Android cancel listener is wrapped without
        /// taking the reference.
        /// </summary>
        static void n_SetOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onCancelListener)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var onCancelListener = global::Java.Lang.Object.GetObject<global::Android.Content.IDialogInterfaceOnCancelListener> (native_onCancelListener, JniHandleOwnership.DoNotTransfer);
            __this.SetOnCancelListener (onCancelListener);
        }

        /// <summary>
        /// Passes an Android DialogInterface cancel listener to the Java dialog.
        /// </summary>
        [Register ("setOnCancelListener", "(Landroid/content/DialogInterface$OnCancelListener;)V", "GetSetOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_Handler")]
        public virtual unsafe void SetOnCancelListener (global::Android.Content.IDialogInterfaceOnCancelListener onCancelListener)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The listener must be a Java.Lang.Object for the cast; null is sent as a null
            // reference.
            __args [0] = new JniArgumentValue (onCancelListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onCancelListener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setOnCancelListener.(Landroid/content/DialogInterface$OnCancelListener;)V", this, __args);
        }

        // SetOnDismissListener

        static Delegate cb_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_;
        /// <summary>
        /// Connector for setOnDismissListener.
        /// </summary>
        static Delegate GetSetOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_Handler ()
        {
            if (cb_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_ == null)
                cb_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_);
            return cb_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_;
        }

        /// <summary>
        /// Java entry for setOnDismissListener.
        /// </summary>
        static void n_SetOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onDismissListener)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var onDismissListener = global::Java.Lang.Object.GetObject<global::Android.Content.IDialogInterfaceOnDismissListener> (native_onDismissListener, JniHandleOwnership.DoNotTransfer);
            __this.SetOnDismissListener (onDismissListener);
        }

        /// <summary>
        /// Passes an Android DialogInterface dismiss listener to the Java dialog. A null listener
        /// is sent as a null reference.
        /// </summary>
        [Register ("setOnDismissListener", "(Landroid/content/DialogInterface$OnDismissListener;)V", "GetSetOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_Handler")]
        public virtual unsafe void SetOnDismissListener (global::Android.Content.IDialogInterfaceOnDismissListener onDismissListener)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (onDismissListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onDismissListener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setOnDismissListener.(Landroid/content/DialogInterface$OnDismissListener;)V", this, __args);
        }

        // SetScrollOrientation

        static Delegate cb_setScrollOrientation_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_ScrollOrientation_;
        /// <summary>
        /// Connector for setScrollOrientation.
        /// </summary>
        static Delegate GetSetScrollOrientation_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_ScrollOrientation_Handler ()
        {
            if (cb_setScrollOrientation_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_ScrollOrientation_ == null)
                cb_setScrollOrientation_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_ScrollOrientation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetScrollOrientation_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_ScrollOrientation_);
            return cb_setScrollOrientation_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_ScrollOrientation_;
        }

        /// <summary>
        /// Java entry for setScrollOrientation. The enum reference is wrapped as ScrollOrientation
        /// before the virtual method runs.
        /// </summary>
        static void n_SetScrollOrientation_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_ScrollOrientation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_orientation)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var orientation = global::Java.Lang.Object.GetObject<ScrollOrientation> (native_orientation, JniHandleOwnership.DoNotTransfer);
            __this.SetScrollOrientation (orientation);
        }

        /// <summary>
        /// Sets how the month list scrolls, using one of the ScrollOrientation constants such as
        /// Horizontal or Vertical.
        /// </summary>
        [Register ("setScrollOrientation", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$ScrollOrientation;)V", "GetSetScrollOrientation_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_ScrollOrientation_Handler")]
        public virtual unsafe void SetScrollOrientation (ScrollOrientation orientation)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null orientation is sent as a null reference.
            __args [0] = new JniArgumentValue (orientation == null ? IntPtr.Zero : orientation.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setScrollOrientation.(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$ScrollOrientation;)V", this, __args);
        }

        // SetSelectableDays

        static Delegate cb_setSelectableDays_arrayLjava_util_Calendar_;
        /// <summary>
        /// Connector for setSelectableDays.
        /// </summary>
        static Delegate GetSetSelectableDays_arrayLjava_util_Calendar_Handler ()
        {
            if (cb_setSelectableDays_arrayLjava_util_Calendar_ == null)
                cb_setSelectableDays_arrayLjava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSelectableDays_arrayLjava_util_Calendar_);
            return cb_setSelectableDays_arrayLjava_util_Calendar_;
        }

        /// <summary>
        /// Java entry for setSelectableDays. The array is copied in, passed to the virtual method,
        /// and written back if not null.
        /// </summary>
        static void n_SetSelectableDays_arrayLjava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_selectableDays)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var selectableDays = (global::Java.Util.Calendar[]) JNIEnv.GetArray (native_selectableDays, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Util.Calendar));
            __this.SetSelectableDays (selectableDays);
            if (selectableDays != null)
                JNIEnv.CopyArray (selectableDays, native_selectableDays);
        }

        /// <summary>
        /// Sends selectable days as a Java Calendar[], with the same copy-in and copy-back as
        /// SetDisabledDays.
        /// </summary>
        [Register ("setSelectableDays", "([Ljava/util/Calendar;)V", "GetSetSelectableDays_arrayLjava_util_Calendar_Handler")]
        public virtual unsafe void SetSelectableDays (global::Java.Util.Calendar[] selectableDays)
        {
            IntPtr native_selectableDays = JNIEnv.NewArray (selectableDays);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_selectableDays);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setSelectableDays.([Ljava/util/Calendar;)V", this, __args);
            } finally {
                // Copy-back and release are done only for a non-null array, inside finally.
                if (selectableDays != null) {
                    JNIEnv.CopyArray (native_selectableDays, selectableDays);
                    JNIEnv.DeleteLocalRef (native_selectableDays);
                }
            }
        }

        // SetThemeDark

        static Delegate cb_setThemeDark_Z;
        /// <summary>
        /// Connector for setThemeDark(Z)V.
        /// </summary>
        static Delegate GetSetThemeDark_ZHandler ()
        {
            if (cb_setThemeDark_Z == null)
                cb_setThemeDark_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetThemeDark_Z);
            return cb_setThemeDark_Z;
        }

        /// <summary>
        /// Java entry for setThemeDark, forwarding the flag to the virtual method.
        /// </summary>
        static void n_SetThemeDark_Z (IntPtr jnienv, IntPtr native__this, bool themeDark)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetThemeDark (themeDark);
        }

        /// <summary>
        /// Writes the flag that IsThemeDark reads back from Java.
        /// </summary>
        [Register ("setThemeDark", "(Z)V", "GetSetThemeDark_ZHandler")]
        public virtual unsafe void SetThemeDark (bool themeDark)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (themeDark);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setThemeDark.(Z)V", this, __args);
        }

        // SetTitle

        static Delegate cb_setTitle_Ljava_lang_String_;
        /// <summary>
        /// Connector for setTitle(Ljava/lang/String;)V.
        /// </summary>
        static Delegate GetSetTitle_Ljava_lang_String_Handler ()
        {
            if (cb_setTitle_Ljava_lang_String_ == null)
                cb_setTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTitle_Ljava_lang_String_);
            return cb_setTitle_Ljava_lang_String_;
        }

        /// <summary>
        /// Java entry for setTitle. The Java string is copied into a managed string before the
        /// virtual method runs.
        /// </summary>
        static void n_SetTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_title)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var title = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer);
            __this.SetTitle (title);
        }

        /// <summary>
        /// Sends the title as a Java string, created before the call and deleted after it.
        /// </summary>
        [Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
        public virtual unsafe void SetTitle (string title)
        {
            IntPtr native_title = JNIEnv.NewString (title);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_title);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setTitle.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Released in finally even if setTitle throws.
                JNIEnv.DeleteLocalRef (native_title);
            }
        }

        // SetVersion

        static Delegate cb_setVersion_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_Version_;
        /// <summary>
        /// Connector for setVersion.
        /// </summary>
        static Delegate GetSetVersion_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_Version_Handler ()
        {
            if (cb_setVersion_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_Version_ == null)
                cb_setVersion_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_Version_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVersion_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_Version_);
            return cb_setVersion_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_Version_;
        }

        /// <summary>
        /// Java entry for setVersion. The enum reference is wrapped as the nested Version class.
        /// </summary>
        static void n_SetVersion_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_Version_ (IntPtr jnienv, IntPtr native__this, IntPtr native_version)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var version = global::Java.Lang.Object.GetObject<Version> (native_version, JniHandleOwnership.DoNotTransfer);
            __this.SetVersion (version);
        }

        /// <summary>
        /// Selects one of the Version constants, Version1 or Version2, on the Java dialog. A null
        /// value is sent as a null reference.
        /// </summary>
        [Register ("setVersion", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$Version;)V", "GetSetVersion_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_Version_Handler")]
        public virtual unsafe void SetVersion (Version version)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (version == null ? IntPtr.Zero : version.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setVersion.(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$Version;)V", this, __args);
        }

        // SetYearRange

        static Delegate cb_setYearRange_II;
        /// <summary>
        /// Connector for setYearRange(II)V.
        /// </summary>
        static Delegate GetSetYearRange_IIHandler ()
        {
            if (cb_setYearRange_II == null)
                cb_setYearRange_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetYearRange_II);
            return cb_setYearRange_II;
        }

        /// <summary>
        /// Java entry for setYearRange, forwarding both years unchanged.
        /// </summary>
        static void n_SetYearRange_II (IntPtr jnienv, IntPtr native__this, int startYear, int endYear)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetYearRange (startYear, endYear);
        }

        /// <summary>
        /// Sends the start and end year to Java. For example, SetYearRange(2000, 2030) fills slot 0
        /// with 2000 and slot 1 with 2030. The two values are not checked against each other here.
        /// </summary>
        [Register ("setYearRange", "(II)V", "GetSetYearRange_IIHandler")]
        public virtual unsafe void SetYearRange (int startYear, int endYear)
        {
            // Two slots in the order of signature (II)V: start year, then end year.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (startYear);
            __args [1] = new JniArgumentValue (endYear);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setYearRange.(II)V", this, __args);
        }

        // ShowYearPickerFirst

        static Delegate cb_showYearPickerFirst_Z;
        /// <summary>
        /// Connector for showYearPickerFirst(Z)V.
        /// </summary>
        static Delegate GetShowYearPickerFirst_ZHandler ()
        {
            if (cb_showYearPickerFirst_Z == null)
                cb_showYearPickerFirst_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowYearPickerFirst_Z);
            return cb_showYearPickerFirst_Z;
        }

        /// <summary>
        /// Java entry for showYearPickerFirst.
        /// </summary>
        static void n_ShowYearPickerFirst_Z (IntPtr jnienv, IntPtr native__this, bool yearPicker)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ShowYearPickerFirst (yearPicker);
        }

        /// <summary>
        /// Sends one bool telling the Java dialog whether to open on the year picker.
        /// </summary>
        [Register ("showYearPickerFirst", "(Z)V", "GetShowYearPickerFirst_ZHandler")]
        public virtual unsafe void ShowYearPickerFirst (bool yearPicker)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (yearPicker);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("showYearPickerFirst.(Z)V", this, __args);
        }

        // TryVibrate

        static Delegate cb_tryVibrate;
        /// <summary>
        /// Connector for tryVibrate()V.
        /// </summary>
        static Delegate GetTryVibrateHandler ()
        {
            if (cb_tryVibrate == null)
                cb_tryVibrate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TryVibrate);
            return cb_tryVibrate;
        }

        /// <summary>
        /// Java entry for tryVibrate, forwarding to the virtual method.
        /// </summary>
        static void n_TryVibrate (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.TryVibrate ();
        }

        /// <summary>
        /// Calls Java tryVibrate with no arguments.
        /// </summary>
        [Register ("tryVibrate", "()V", "GetTryVibrateHandler")]
        public virtual unsafe void TryVibrate ()
        {
            // No arguments, so null is passed instead of a buffer.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("tryVibrate.()V", this, null);
        }

        // UnregisterOnDateChangedListener

        static Delegate cb_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
        /// <summary>
        /// Connector for unregisterOnDateChangedListener.
        /// </summary>
        static Delegate GetUnregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_Handler ()
        {
            if (cb_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ == null)
                cb_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_);
            return cb_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
        }

        /// <summary>
        /// Java entry for unregisterOnDateChangedListener.
        /// </summary>
        static void n_UnregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The listener is wrapped as IOnDateChangedListenerSupport, as in the register entry
            // point.
            var listener = global::Java.Lang.Object.GetObject<IOnDateChangedListenerSupport> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.UnregisterOnDateChangedListener (listener);
        }

        /// <summary>
        /// Removes a listener added with RegisterOnDateChangedListener. Passing the same managed
        /// listener sends the same Java handle it was registered with.
        /// </summary>
        [Register ("unregisterOnDateChangedListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener;)V", "GetUnregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_Handler")]
        public virtual unsafe void UnregisterOnDateChangedListener (IOnDateChangedListenerSupport listener)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // Null is sent as a null reference; a non-null listener must be a Java.Lang.Object.
            __args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("unregisterOnDateChangedListener.(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener;)V", this, __args);
        }

        // Vibrate

        static Delegate cb_vibrate_Z;
        /// <summary>
        /// Connector for vibrate(Z)V.
        /// </summary>
        static Delegate GetVibrate_ZHandler ()
        {
            if (cb_vibrate_Z == null)
                cb_vibrate_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Vibrate_Z);
            return cb_vibrate_Z;
        }

        /// <summary>
        /// Java entry for vibrate, forwarding the flag to the virtual method.
        /// </summary>
        static void n_Vibrate_Z (IntPtr jnienv, IntPtr native__this, bool vibrate)
        {
            var __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Vibrate (vibrate);
        }

        /// <summary>
        /// Sends one bool to Java vibrate(Z)V.
        /// </summary>
        [Register ("vibrate", "(Z)V", "GetVibrate_ZHandler")]
        public virtual unsafe void Vibrate (bool vibrate)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (vibrate);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("vibrate.(Z)V", this, __args);
        }

        // Invoker for DatePickerDialog.OnDateChangedListener

        [Register ("com/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener", DoNotGenerateAcw = true)]
        internal class IOnDateChangedListenerSupportInvoker : global::Java.Lang.Object, IOnDateChangedListenerSupport
        {
            /// <summary>
            /// Table for the invoker that wraps a plain Java object implementing
            /// OnDateChangedListener so managed code can call it through
            /// IOnDateChangedListenerSupport. The table is keyed to the Java interface name.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener", typeof (IOnDateChangedListenerSupportInvoker));

            /// <summary>
            /// Class reference of the Java interface itself. Validate uses it for the instance-of
            /// check.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Unlike the outer class, the threshold here is the wrapped object's own class held in
            /// class_ref, not the interface.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the wrapped object's concrete class. It is set in the
            /// constructor and released in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns the managed peer for a handle as the interface type.
            /// </summary>
            public static IOnDateChangedListenerSupport GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IOnDateChangedListenerSupport> (handle, transfer);
            }

            /// <summary>
            /// Runs as the base constructor argument, before any wrapper exists. A handle whose
            /// object does not implement the Java interface throws InvalidCastException naming both
            /// types.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.calrario.materialdatetimepicker.date.DatePickerDialog.OnDateChangedListener"));
                return handle;
            }

            /// <summary>
            /// Releases the class global reference before base disposal.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                // Only a set reference is deleted.
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                // Zeroed so a second Dispose does not delete the same global reference twice.
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Wraps the handle after Validate accepts it, then caches the object's class.
            /// </summary>
            public IOnDateChangedListenerSupportInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass returns a local reference that is valid only in the current JNI
                // frame.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                // Promoted to a global reference so OnDateChanged can use it on later calls from
                // any frame.
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                // The local reference is dropped once the global one exists.
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Connector delegate shared by all instances. GetOnDateChangedHandler fills it on
            /// first use; the interface's Register attribute names that method.
            /// </summary>
            static Delegate cb_onDateChanged;
            static Delegate GetOnDateChangedHandler ()
            {
                if (cb_onDateChanged == null)
                    cb_onDateChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDateChanged);
                return cb_onDateChanged;
            }

            /// <summary>
            /// Java enters here when onDateChanged is called on a managed implementation. GetObject
            /// resolves that implementation, and the interface call reaches its OnDateChanged.
            /// </summary>
            static void n_OnDateChanged (IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<IOnDateChangedListenerSupport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnDateChanged ();
            }

            /// <summary>
            /// Method ID cached per invoker instance; IntPtr.Zero means it has not been resolved
            /// yet.
            /// </summary>
            IntPtr id_onDateChanged;
            /// <summary>
            /// Calls onDateChanged on the wrapped Java object.
            /// </summary>
            public void OnDateChanged ()
            {
                // Looked up on the object's concrete class on first call only, with signature ()V.
                if (id_onDateChanged == IntPtr.Zero)
                    id_onDateChanged = JNIEnv.GetMethodID (class_ref, "onDateChanged", "()V");
                // Plain JNI call with no arguments and no result.
                JNIEnv.CallVoidMethod (Handle, id_onDateChanged);
            }
        }

        // DatePickerDialog.OnDateSetListener

        [Register ("com/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener", "", "Calrario.MaterialDateTimePicker.Date.DatePickerDialog/IOnDateSetListenerInvoker")]
        public interface IOnDateSetListener : IJavaObject, IDisposable, IJavaPeerable
        {
            /// <summary>
            /// The connector string points to IOnDateSetListenerInvoker, whose handler lets Java
            /// deliver onDateSet(dialog, year, month, day) to a managed implementation.
            /// </summary>
            [Register ("onDateSet", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog;III)V", "GetOnDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_IIIHandler:Calrario.MaterialDateTimePicker.Date.DatePickerDialog/IOnDateSetListenerInvoker, MaterialDateTimePicker")]
            void OnDateSet (DatePickerDialog view, int year, int monthOfYear, int dayOfMonth);
        }

        /// <summary>
        /// Invoker that wraps a plain Java OnDateSetListener so managed code can call onDateSet on
        /// it. It follows the same structure as the OnDateChangedListener invoker.
        /// </summary>
        [Register ("com/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener", DoNotGenerateAcw = true)]
        internal class IOnDateSetListenerInvoker : global::Java.Lang.Object, IOnDateSetListener
        {
            /// <summary>
            /// Table keyed to the Java OnDateSetListener interface name.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener", typeof (IOnDateSetListenerInvoker));

            /// <summary>
            /// Interface class reference that Validate uses for the instance-of check.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Threshold is the wrapped object's concrete class from class_ref.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the wrapped object's class, released in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns the managed peer for a handle as IOnDateSetListener.
            /// </summary>
            public static IOnDateSetListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IOnDateSetListener> (handle, transfer);
            }

            /// <summary>
            /// Evaluated before the base constructor, so a handle that is not an OnDateSetListener
            /// throws InvalidCastException before a wrapper exists.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.calrario.materialdatetimepicker.date.DatePickerDialog.OnDateSetListener"));
                return handle;
            }

            /// <summary>
            /// Deletes the cached class global reference once and zeroes it, so a repeated Dispose
            /// is harmless.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// After validation, turns the object's class local reference into a global one kept
            /// for method lookups, then deletes the local.
            /// </summary>
            public IOnDateSetListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Static connector delegate shared by all instances, filled on first request.
            /// </summary>
            static Delegate cb_onDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III;
            /// <summary>
            /// Connector that the IOnDateSetListener Register attribute names.
            /// </summary>
            static Delegate GetOnDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_IIIHandler ()
            {
                if (cb_onDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III == null)
                    cb_onDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III);
                return cb_onDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III;
            }

            /// <summary>
            /// Java entry for onDateSet on a managed implementation. Both the listener and the
            /// dialog are wrapped with DoNotTransfer before the interface call.
            /// </summary>
            static void n_OnDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III (IntPtr jnienv, IntPtr native__this, IntPtr native_view, int year, int monthOfYear, int dayOfMonth)
            {
                var __this = global::Java.Lang.Object.GetObject<IOnDateSetListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var view = global::Java.Lang.Object.GetObject<DatePickerDialog> (native_view, JniHandleOwnership.DoNotTransfer);
                __this.OnDateSet (view, year, monthOfYear, dayOfMonth);
            }

            /// <summary>
            /// onDateSet method ID cached per instance after its first lookup.
            /// </summary>
            IntPtr id_onDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III;
            /// <summary>
            /// Calls onDateSet on the wrapped Java listener with the dialog and the three date
            /// ints.
            /// </summary>
            public unsafe void OnDateSet (DatePickerDialog view, int year, int monthOfYear, int dayOfMonth)
            {
                // Resolved on the object's concrete class on first use only.
                if (id_onDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III == IntPtr.Zero)
                    id_onDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III = JNIEnv.GetMethodID (class_ref, "onDateSet", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog;III)V");
                // Four JValue slots in the order of signature (L...DatePickerDialog;III)V.
                JValue* __args = stackalloc JValue [4];
                // A null dialog is sent as a null reference.
                __args [0] = new JValue (view == null ? IntPtr.Zero : view.Handle);
                __args [1] = new JValue (year);
                __args [2] = new JValue (monthOfYear);
                __args [3] = new JValue (dayOfMonth);
                // Direct JNI call on the wrapped object using the cached ID.
                JNIEnv.CallVoidMethod (Handle, id_onDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III, __args);
            }
        }

        // DatePickerDialog.ScrollOrientation

        [Register ("com/calrario/materialdatetimepicker/date/DatePickerDialog$ScrollOrientation", DoNotGenerateAcw = true)]
        public sealed class ScrollOrientation : global::Java.Lang.Enum
        {
            /// <summary>
            /// Table for the Java ScrollOrientation enum. It backs the static field reads and the
            /// valueOf and values calls.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/materialdatetimepicker/date/DatePickerDialog$ScrollOrientation", typeof (ScrollOrientation));

            /// <summary>
            /// Reads the Java HORIZONTAL constant through the static field table each time the
            /// property is accessed.
            /// </summary>
            [Register ("HORIZONTAL")]
            public static ScrollOrientation Horizontal {
                get {
                    // The field key carries the enum's own type signature.
                    var __v = _members.StaticFields.GetObjectValue ("HORIZONTAL.Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$ScrollOrientation;");
                    return global::Java.Lang.Object.GetObject<ScrollOrientation> (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Reads the Java VERTICAL constant on each access, the same way as Horizontal.
            /// </summary>
            [Register ("VERTICAL")]
            public static ScrollOrientation Vertical {
                get {
                    var __v = _members.StaticFields.GetObjectValue ("VERTICAL.Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$ScrollOrientation;");
                    return global::Java.Lang.Object.GetObject<ScrollOrientation> (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Raw class handle of the Java enum, read from the table.
            /// </summary>
            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// The threshold is the enum class itself, since it is sealed and no managed subclass
            /// can exist.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Internal constructor, so instances come only from wrapping Java enum references.
            /// </summary>
            internal ScrollOrientation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Looks up a constant by its Java name, such as "HORIZONTAL".
            /// </summary>
            [Register ("valueOf", "(Ljava/lang/String;)Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$ScrollOrientation;", "")]
            public static unsafe ScrollOrientation ValueOf (string name)
            {
                // The name is turned into a Java string local reference for the call.
                IntPtr native_name = JNIEnv.NewString (name);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_name);
                    // The result is wrapped, with the wrapper owning its local reference.
                    var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$ScrollOrientation;", __args);
                    return global::Java.Lang.Object.GetObject<ScrollOrientation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // The name string is released in finally even if valueOf throws.
                    JNIEnv.DeleteLocalRef (native_name);
                }
            }

            /// <summary>
            /// Returns every constant Java declares, copied into a managed array.
            /// </summary>
            [Register ("values", "()[Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$ScrollOrientation;", "")]
            public static unsafe ScrollOrientation[] Values ()
            {
                var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$ScrollOrientation;", null);
                // GetArray builds a managed ScrollOrientation[] and takes the returned local
                // reference.
                return (ScrollOrientation[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (ScrollOrientation));
            }
        }

        // DatePickerDialog.Version

        [Register ("com/calrario/materialdatetimepicker/date/DatePickerDialog$Version", DoNotGenerateAcw = true)]
        public sealed class Version : global::Java.Lang.Enum
        {
            /// <summary>
            /// Table for the Java Version enum used by GetVersion and SetVersion.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/materialdatetimepicker/date/DatePickerDialog$Version", typeof (Version));

            /// <summary>
            /// Reads the Java VERSION_1 constant through the static field table on each access.
            /// </summary>
            [Register ("VERSION_1")]
            public static Version Version1 {
                get {
                    var __v = _members.StaticFields.GetObjectValue ("VERSION_1.Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$Version;");
                    return global::Java.Lang.Object.GetObject<Version> (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Reads the Java VERSION_2 constant on each access.
            /// </summary>
            [Register ("VERSION_2")]
            public static Version Version2 {
                get {
                    var __v = _members.StaticFields.GetObjectValue ("VERSION_2.Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$Version;");
                    return global::Java.Lang.Object.GetObject<Version> (__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Raw class handle of the Java Version enum.
            /// </summary>
            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// The threshold is the sealed enum class itself.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Internal constructor, so Version instances come only from Java references.
            /// </summary>
            internal Version (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Looks up a Version constant by its Java name, such as "VERSION_1". The temporary
            /// name string is deleted in finally.
            /// </summary>
            [Register ("valueOf", "(Ljava/lang/String;)Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$Version;", "")]
            public static unsafe Version ValueOf (string name)
            {
                IntPtr native_name = JNIEnv.NewString (name);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_name);
                    // The result key carries the return type, so this resolves the enum's own
                    // valueOf.
                    var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$Version;", __args);
                    return global::Java.Lang.Object.GetObject<Version> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_name);
                }
            }

            /// <summary>
            /// Returns all Version constants as a managed array copied from the Java array.
            /// </summary>
            [Register ("values", "()[Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$Version;", "")]
            public static unsafe Version[] Values ()
            {
                var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$Version;", null);
                return (Version[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Version));
            }
        }
    }
}
