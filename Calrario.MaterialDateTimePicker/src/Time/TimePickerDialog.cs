/*
 * Exposes the Java time picker dialog fragment to .NET as TimePickerDialog. Each public member
 * packs its arguments into a stack JniArgumentValue buffer and invokes the Java method named by a
 * "name.signature" ID through _members, which resolves and caches method IDs. Each static n_
 * method is the reverse path. When Java calls a method that a managed subclass overrides, the
 * runtime reaches it through the matching Get...Handler; it finds the managed peer and calls the
 * virtual member. The TimeSet event keeps one weakly referenced listener object that turns Java
 * time-set callbacks into .NET events.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Calrario.MaterialDateTimePicker.Time {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']"
	[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/time/TimePickerDialog", DoNotGenerateAcw=true)]
	public partial class TimePickerDialog : global::AndroidX.AppCompat.App.AppCompatDialogFragment, global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener, global::Calrario.MaterialDateTimePicker.Time.ITimePickerController {

		/// <summary>
		/// Binds this class to its Java class once per process. Every instance and static call
		/// below finds and caches its method ID here, by name and signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/materialdatetimepicker/time/TimePickerDialog", typeof (TimePickerDialog));

		/// <summary>
		/// Handle of the Java class. It is owned by _members, so callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type
		/// these members were declared for. A managed subclass reports a different type. This lets
		/// a subclass override that calls the base version reach this class's Java implementation,
		/// instead of looping back into its own override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java dialog. The transfer value says whether the
		/// reference passed in is taken over.
		/// </summary>
		protected TimePickerDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/constructor[@name='TimePickerDialog' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TimePickerDialog () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creates a new Java dialog for a new managed object. The base constructor gets a zero
			// handle so nothing is bound yet, and the Java object is made here with the
			// no-argument constructor signature.
			const string __id = "()V";

			// If the handle is already set, a Java object already backs this instance, as when
			// Java itself created it. Returning early keeps a second Java object from being made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type means a managed subclass gets its own Java class allocated,
			// rather than the base dialog class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Binds the new Java object to this peer and takes over its local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor only after the peer is bound. Any virtual calls Java makes
			// during construction then already find this managed object.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Weak reference to the IOnTimeSetListenerImplementor shared by all TimeSet handlers. The
		/// event's add path reuses it while it is alive, and otherwise makes and stores a new one.
		/// </summary>
		global::System.WeakReference weak_implementor___SetOnTimeSetListener;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method"
		public virtual unsafe int AccentColor {

			// Backed by the Java getAccentColor and setAccentColor pair, with the int passed
			// through as is. The setter shares its Java name with the string method
			// SetAccentColor; the two are told apart only by the (I)V signature.
			[global::Android.Runtime.Register ("getAccentColor", "()I", "GetGetAccentColorHandler")]
			get {
				// Takes no arguments, so the pointer is null. The virtual call lets a Java
				// subclass's getAccentColor answer.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getAccentColor.()I", this, null);
			}
			[global::Android.Runtime.Register ("setAccentColor", "(I)V", "GetSetAccentColor_IHandler")]
			set {
				// One-slot argument buffer on the stack, valid only for this call. The int goes
				// into slot 0.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setAccentColor.(I)V", this, __args);
			}
		}
		/// <summary>
		/// Cached delegate for the Java-to-managed getter path. It lives in a static so it is not
		/// collected while Java holds a native pointer to it.
		/// </summary>
		static Delegate cb_getAccentColor;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute. The runtime calls it when a managed subclass
		/// of the dialog is bound to Java. The wrapper delegate is built on the first call; later
		/// calls return the cached one.
		/// </summary>
		static Delegate GetGetAccentColorHandler ()
		{
			if (cb_getAccentColor == null)
				cb_getAccentColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAccentColor);
			return cb_getAccentColor;
		}

		/// <summary>
		/// Entry point from Java. The receiver reference belongs to the caller, so DoNotTransfer
		/// finds the peer without releasing it. It then reads the property, which may be a managed
		/// override.
		/// </summary>
		static int n_GetAccentColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AccentColor;
		}
#pragma warning restore 0169

		static Delegate cb_setAccentColor_I;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy, cached setup as GetGetAccentColorHandler, but for the setter path.
		/// </summary>
		static Delegate GetSetAccentColor_IHandler ()
		{
			if (cb_setAccentColor_I == null)
				cb_setAccentColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAccentColor_I);
			return cb_setAccentColor_I;
		}

		/// <summary>
		/// Java passes the color as a plain int, so it is assigned to the property with no
		/// conversion, reaching any managed override.
		/// </summary>
		static void n_SetAccentColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AccentColor = color;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method"
		public virtual unsafe bool IsAmDisabled {

			// Read-only here: only the isAmDisabled getter is exposed, and there is no setter.
			[global::Android.Runtime.Register ("isAmDisabled", "()Z", "GetIsAmDisabledHandler")]
			get {
				// The result comes back as a C# bool through the Boolean variant of the virtual
				// call. No arguments are passed.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAmDisabled.()Z", this, null);
			}
		}
		static Delegate cb_isAmDisabled;
#pragma warning disable 0169
		/// <summary>
		/// Built lazily and cached once, like every handler getter in this class. The delegate type
		/// Func&lt;IntPtr, IntPtr, bool&gt; must match the n_ method's parameters exactly, or the
		/// cast fails.
		/// </summary>
		static Delegate GetIsAmDisabledHandler ()
		{
			if (cb_isAmDisabled == null)
				cb_isAmDisabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAmDisabled);
			return cb_isAmDisabled;
		}

		/// <summary>
		/// Finds the peer for the Java receiver and returns its IsAmDisabled value to Java.
		/// </summary>
		static bool n_IsAmDisabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAmDisabled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method"
		public virtual unsafe bool IsPmDisabled {

			// PM counterpart of IsAmDisabled, read through isPmDisabled. Only a getter exists.
			[global::Android.Runtime.Register ("isPmDisabled", "()Z", "GetIsPmDisabledHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isPmDisabled.()Z", this, null);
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
		/// Same reverse path as n_IsAmDisabled, but for isPmDisabled.
		/// </summary>
		static bool n_IsPmDisabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPmDisabled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method"
		public virtual unsafe bool IsThemeDark {

			// Read-only here. The flag is written through the separate SetThemeDark method.
			[global::Android.Runtime.Register ("isThemeDark", "()Z", "GetIsThemeDarkHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isThemeDark.()Z", this, null);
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
		/// Reverse path for isThemeDark, reached when Java asks a managed subclass.
		/// </summary>
		static bool n_IsThemeDark (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsThemeDark;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method"
		public virtual unsafe global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener OnTimeSetListener {

			// The Java listener slot that receives the time-set callback. The TimeSet event writes
			// to it too: an IOnTimeSetListenerImplementor on the first add, and null once the last
			// handler is removed.
			[global::Android.Runtime.Register ("getOnTimeSetListener", "()Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;", "GetGetOnTimeSetListenerHandler")]
			get {
				const string __id = "getOnTimeSetListener.()Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;";
				// The returned local reference goes to GetObject with TransferLocalRef, which
				// releases it. A Java listener with no managed peer comes back wrapped in
				// IOnTimeSetListenerInvoker.
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setOnTimeSetListener", "(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;)V", "GetSetOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_Handler")]
			set {
				const string __id = "setOnTimeSetListener.(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Null is sent as a null Java reference. A managed listener must be a
				// Java.Lang.Object so that it has a handle; otherwise the cast throws
				// InvalidCastException.
				__args [0] = new global::Java.Interop.JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		static Delegate cb_getOnTimeSetListener;
#pragma warning disable 0169
		static Delegate GetGetOnTimeSetListenerHandler ()
		{
			if (cb_getOnTimeSetListener == null)
				cb_getOnTimeSetListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOnTimeSetListener);
			return cb_getOnTimeSetListener;
		}

		/// <summary>
		/// Returns the managed listener to Java. ToLocalJniHandle gives Java a fresh local
		/// reference that it then owns.
		/// </summary>
		static IntPtr n_GetOnTimeSetListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OnTimeSetListener);
		}
#pragma warning restore 0169

		static Delegate cb_setOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_;
#pragma warning disable 0169
		static Delegate GetSetOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_Handler ()
		{
			if (cb_setOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_ == null)
				cb_setOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_);
			return cb_setOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_;
		}

		/// <summary>
		/// Java passes a listener it still owns, so it is wrapped with DoNotTransfer, without
		/// releasing the reference, before the setter runs.
		/// </summary>
		static void n_SetOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener p0 = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.OnTimeSetListener = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method"
		public virtual unsafe global::Calrario.MaterialDateTimePicker.Time.Timepoint SelectedTime {

			// Current selection as a Timepoint wrapper. It is read-only, and each read takes over
			// a new local reference.
			[global::Android.Runtime.Register ("getSelectedTime", "()Lcom/calrario/materialdatetimepicker/time/Timepoint;", "GetGetSelectedTimeHandler")]
			get {
				const string __id = "getSelectedTime.()Lcom/calrario/materialdatetimepicker/time/Timepoint;";
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		static Delegate cb_getSelectedTime;
#pragma warning disable 0169
		static Delegate GetGetSelectedTimeHandler ()
		{
			if (cb_getSelectedTime == null)
				cb_getSelectedTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectedTime);
			return cb_getSelectedTime;
		}

		/// <summary>
		/// Reverse path for getSelectedTime, used when a managed subclass overrides SelectedTime.
		/// The result is handed back as a new local reference.
		/// </summary>
		static IntPtr n_GetSelectedTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SelectedTime);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method"
		public virtual unsafe string Title {

			// Title text. Java strings are copied into .NET strings on read, and new Java strings
			// are made on write.
			[global::Android.Runtime.Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
				const string __id = "getTitle.()Ljava/lang/String;";
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a managed string and, because of
				// TransferLocalRef, frees the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
			set {
				// The Java copy of the title is a local reference made before the try block. The
				// finally block frees it even if setTitle throws.
				IntPtr native_title = JNIEnv.NewString (value);
				try {
					const string __id = "setTitle.(Ljava/lang/String;)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_title);
					 _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_title);
				}
			}
		}
		static Delegate cb_getTitle;
#pragma warning disable 0169
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle == null)
				cb_getTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTitle);
			return cb_getTitle;
		}

		/// <summary>
		/// NewString makes a new Java string from the managed title. That local reference is
		/// returned to Java, which then owns it.
		/// </summary>
		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Title);
		}
#pragma warning restore 0169

		static Delegate cb_setTitle_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTitle_Ljava_lang_String_Handler ()
		{
			if (cb_setTitle_Ljava_lang_String_ == null)
				cb_setTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTitle_Ljava_lang_String_);
			return cb_setTitle_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming Java string stays owned by the caller, so it is copied with DoNotTransfer
		/// before the property is set.
		/// </summary>
		static void n_SetTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_title)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer);
			__this.Title = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method"
		public virtual unsafe global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.AppVersion Version {

			// Which AppVersion constant the dialog uses, for example AppVersion.Version2. Reads
			// and writes go to getVersion and setVersion.
			[global::Android.Runtime.Register ("getVersion", "()Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$Version;", "GetGetVersionHandler")]
			get {
				const string __id = "getVersion.()Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$Version;";
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The enum reference returned by Java is taken over, and the AppVersion peer for
				// that constant is returned.
				return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.AppVersion> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setVersion", "(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$Version;)V", "GetSetVersion_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_Version_Handler")]
			set {
				const string __id = "setVersion.(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$Version;)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The enum constant is passed by its Java handle, and null becomes a null
				// reference.
				__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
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
		/// Reverse getter: gives Java a new local reference to the managed Version value.
		/// </summary>
		static IntPtr n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Version);
		}
#pragma warning restore 0169

		static Delegate cb_setVersion_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_Version_;
#pragma warning disable 0169
		static Delegate GetSetVersion_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_Version_Handler ()
		{
			if (cb_setVersion_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_Version_ == null)
				cb_setVersion_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_Version_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVersion_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_Version_);
			return cb_setVersion_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_Version_;
		}

		/// <summary>
		/// Wraps the incoming enum reference without taking ownership. It then assigns it through
		/// the virtual setter, so a subclass override sees the value.
		/// </summary>
		static void n_SetVersion_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_Version_ (IntPtr jnienv, IntPtr native__this, IntPtr native_version)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.AppVersion p0 = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.AppVersion> (native_version, JniHandleOwnership.DoNotTransfer);
			__this.Version = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='advancePicker' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("advancePicker", "(I)V", "GetAdvancePicker_IHandler")]
		public virtual unsafe void AdvancePicker (int index)
		{
			// Passes index straight through as one int argument to advancePicker. No range check
			// is done on the managed side.
			const string __id = "advancePicker.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_advancePicker_I;
#pragma warning disable 0169
		static Delegate GetAdvancePicker_IHandler ()
		{
			if (cb_advancePicker_I == null)
				cb_advancePicker_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_AdvancePicker_I);
			return cb_advancePicker_I;
		}

		/// <summary>
		/// Reverse path for advancePicker. The index arrives as a plain int and goes to the
		/// possibly overridden managed method.
		/// </summary>
		static void n_AdvancePicker_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AdvancePicker (index);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='dismissOnPause' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("dismissOnPause", "(Z)V", "GetDismissOnPause_ZHandler")]
		public virtual unsafe void DismissOnPause (bool dismissOnPause)
		{
			// Sends the flag to dismissOnPause as one JNI boolean. Nothing is returned, and no
			// managed state changes.
			const string __id = "dismissOnPause.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (dismissOnPause);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_dismissOnPause_Z;
#pragma warning disable 0169
		static Delegate GetDismissOnPause_ZHandler ()
		{
			if (cb_dismissOnPause_Z == null)
				cb_dismissOnPause_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_DismissOnPause_Z);
			return cb_dismissOnPause_Z;
		}

		/// <summary>
		/// Reverse path for dismissOnPause. The bool arrives already converted from the JNI
		/// boolean.
		/// </summary>
		static void n_DismissOnPause_Z (IntPtr jnienv, IntPtr native__this, bool dismissOnPause)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DismissOnPause (dismissOnPause);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='enableMinutes' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("enableMinutes", "(Z)V", "GetEnableMinutes_ZHandler")]
		public virtual unsafe void EnableMinutes (bool enableMinutes)
		{
			// Sends the flag to enableMinutes as a single boolean argument.
			const string __id = "enableMinutes.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enableMinutes);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_enableMinutes_Z;
#pragma warning disable 0169
		static Delegate GetEnableMinutes_ZHandler ()
		{
			if (cb_enableMinutes_Z == null)
				cb_enableMinutes_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableMinutes_Z);
			return cb_enableMinutes_Z;
		}

		/// <summary>
		/// Reverse path for enableMinutes, reached when Java calls it on a managed subclass.
		/// </summary>
		static void n_EnableMinutes_Z (IntPtr jnienv, IntPtr native__this, bool enableMinutes)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableMinutes (enableMinutes);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='enablePicker' and count(parameter)=0]"
		[global::Android.Runtime.Register ("enablePicker", "()V", "GetEnablePickerHandler")]
		public virtual unsafe void EnablePicker ()
		{
			// Takes no arguments, so the argument pointer is null.
			const string __id = "enablePicker.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_enablePicker;
#pragma warning disable 0169
		static Delegate GetEnablePickerHandler ()
		{
			if (cb_enablePicker == null)
				cb_enablePicker = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EnablePicker);
			return cb_enablePicker;
		}

		/// <summary>
		/// Reverse path for enablePicker. It only locates the peer and calls the virtual method.
		/// </summary>
		static void n_EnablePicker (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnablePicker ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='enableSeconds' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("enableSeconds", "(Z)V", "GetEnableSeconds_ZHandler")]
		public virtual unsafe void EnableSeconds (bool enableSeconds)
		{
			// Sends the flag to enableSeconds. Like EnableMinutes, it takes one boolean.
			const string __id = "enableSeconds.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enableSeconds);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_enableSeconds_Z;
#pragma warning disable 0169
		static Delegate GetEnableSeconds_ZHandler ()
		{
			if (cb_enableSeconds_Z == null)
				cb_enableSeconds_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableSeconds_Z);
			return cb_enableSeconds_Z;
		}

		/// <summary>
		/// Reverse path for enableSeconds.
		/// </summary>
		static void n_EnableSeconds_Z (IntPtr jnienv, IntPtr native__this, bool enableSeconds)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableSeconds (enableSeconds);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='initialize' and count(parameter)=5 and parameter[1][@type='com.calrario.materialdatetimepicker.time.TimePickerDialog.OnTimeSetListener'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='boolean']]"
		[global::Android.Runtime.Register ("initialize", "(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;IIIZ)V", "GetInitialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZHandler")]
		public virtual unsafe void Initialize (global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener callback, int hourOfDay, int minute, int second, bool is24HourMode)
		{
			// Sets up an existing dialog with the same five values the five-argument NewInstance
			// takes. The signature in the ID fixes the order: listener, hour, minute, second,
			// 24-hour flag.
			const string __id = "initialize.(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;IIIZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			// A null callback is sent as a null Java reference. A non-null one must be a
			// Java.Lang.Object, as IOnTimeSetListenerImplementor and IOnTimeSetListenerInvoker
			// are.
			__args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			__args [1] = new JniArgumentValue (hourOfDay);
			__args [2] = new JniArgumentValue (minute);
			__args [3] = new JniArgumentValue (second);
			// Example: Initialize(listener, 14, 5, 0, true) fills slots 0 to 4 with the listener
			// handle, 14, 5, 0 and true, matching the IIIZ part of the signature. The values are
			// not checked here.
			__args [4] = new JniArgumentValue (is24HourMode);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_initialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ;
#pragma warning disable 0169
		static Delegate GetInitialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZHandler ()
		{
			if (cb_initialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ == null)
				cb_initialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, bool>) n_Initialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ);
			return cb_initialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ;
		}

		/// <summary>
		/// Java passes the callback as a reference it owns, so it is wrapped with DoNotTransfer.
		/// Then all five values go to the managed Initialize.
		/// </summary>
		static void n_Initialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback, int hourOfDay, int minute, int second, bool is24HourMode)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener callback = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (callback, hourOfDay, minute, second, is24HourMode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='is24HourMode' and count(parameter)=0]"
		[global::Android.Runtime.Register ("is24HourMode", "()Z", "GetIs24HourModeHandler")]
		public virtual unsafe bool Is24HourMode ()
		{
			// Reads the 24-hour flag through is24HourMode. It is a method here, not a property.
			const string __id = "is24HourMode.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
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
		/// Reverse path. It returns the bool from the managed Is24HourMode, which a subclass may
		/// override.
		/// </summary>
		static bool n_Is24HourMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Is24HourMode ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='isOutOfRange' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint']]"
		[global::Android.Runtime.Register ("isOutOfRange", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)Z", "GetIsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler")]
		public virtual unsafe bool IsOutOfRange (global::Calrario.MaterialDateTimePicker.Time.Timepoint current)
		{
			// Returns the Java isOutOfRange answer for one Timepoint. Its (Timepoint)Z signature
			// selects the one-argument overload.
			const string __id = "isOutOfRange.(Lcom/calrario/materialdatetimepicker/time/Timepoint;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Timepoint is sent as a null Java reference. Otherwise the wrapper's handle is
			// passed.
			__args [0] = new JniArgumentValue (current == null ? IntPtr.Zero : ((global::Java.Lang.Object) current).Handle);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		static Delegate cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
#pragma warning disable 0169
		static Delegate GetIsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler ()
		{
			if (cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == null)
				cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_);
			return cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
		}

		/// <summary>
		/// Wraps the Java Timepoint without owning it and returns the managed answer to Java.
		/// </summary>
		static bool n_IsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_current)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.Timepoint current = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (native_current, JniHandleOwnership.DoNotTransfer);
			return __this.IsOutOfRange (current);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='isOutOfRange' and count(parameter)=2 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("isOutOfRange", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;I)Z", "GetIsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_IHandler")]
		public virtual unsafe bool IsOutOfRange (global::Calrario.MaterialDateTimePicker.Time.Timepoint current, int index)
		{
			// Two-argument overload. Java tells it apart from the one-argument version only by the
			// extra int in the signature, so the ID string must carry the full signature.
			const string __id = "isOutOfRange.(Lcom/calrario/materialdatetimepicker/time/Timepoint;I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (current == null ? IntPtr.Zero : ((global::Java.Lang.Object) current).Handle);
			__args [1] = new JniArgumentValue (index);
			// The Timepoint handle goes in slot 0 and the int index in slot 1, in signature order.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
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
		/// Reverse path for the two-argument isOutOfRange. Both arguments are unwrapped before the
		/// managed call.
		/// </summary>
		static bool n_IsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I (IntPtr jnienv, IntPtr native__this, IntPtr native_current, int index)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.Timepoint current = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (native_current, JniHandleOwnership.DoNotTransfer);
			return __this.IsOutOfRange (current, index);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='newInstance' and count(parameter)=5 and parameter[1][@type='com.calrario.materialdatetimepicker.time.TimePickerDialog.OnTimeSetListener'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='boolean']]"
		[global::Android.Runtime.Register ("newInstance", "(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;IIIZ)Lcom/calrario/materialdatetimepicker/time/TimePickerDialog;", "")]
		public static unsafe global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog NewInstance (global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener callback, int hourOfDay, int minute, int second, bool is24HourMode)
		{
			// Static factory. The call goes through StaticMethods with no receiver, and the Java
			// method builds and returns the dialog.
			const string __id = "newInstance.(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;IIIZ)Lcom/calrario/materialdatetimepicker/time/TimePickerDialog;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			__args [1] = new JniArgumentValue (hourOfDay);
			__args [2] = new JniArgumentValue (minute);
			__args [3] = new JniArgumentValue (second);
			__args [4] = new JniArgumentValue (is24HourMode);
			// InvokeObjectMethod returns a local reference to the Java dialog. GetObject takes it
			// over and returns the TimePickerDialog peer for it.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='newInstance' and count(parameter)=4 and parameter[1][@type='com.calrario.materialdatetimepicker.time.TimePickerDialog.OnTimeSetListener'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
		[global::Android.Runtime.Register ("newInstance", "(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;IIZ)Lcom/calrario/materialdatetimepicker/time/TimePickerDialog;", "")]
		public static unsafe global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog NewInstance (global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener callback, int hourOfDay, int minute, bool is24HourMode)
		{
			// Overload without seconds. The signature has two ints before the boolean, so the
			// arguments are hour, minute and the 24-hour flag.
			const string __id = "newInstance.(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;IIZ)Lcom/calrario/materialdatetimepicker/time/TimePickerDialog;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			__args [1] = new JniArgumentValue (hourOfDay);
			__args [2] = new JniArgumentValue (minute);
			__args [3] = new JniArgumentValue (is24HourMode);
			// Same static call and ownership handover as the five-argument overload, with a
			// four-slot buffer.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='newInstance' and count(parameter)=2 and parameter[1][@type='com.calrario.materialdatetimepicker.time.TimePickerDialog.OnTimeSetListener'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("newInstance", "(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;Z)Lcom/calrario/materialdatetimepicker/time/TimePickerDialog;", "")]
		public static unsafe global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog NewInstance (global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener callback, bool is24HourMode)
		{
			// Overload with only the listener and the 24-hour flag. No time values are passed from
			// managed code.
			const string __id = "newInstance.(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;Z)Lcom/calrario/materialdatetimepicker/time/TimePickerDialog;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			__args [1] = new JniArgumentValue (is24HourMode);
			// The two-slot buffer holds the listener handle and the boolean. The result is taken
			// over like the other factories.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='notifyOnDateListener' and count(parameter)=0]"
		[global::Android.Runtime.Register ("notifyOnDateListener", "()V", "GetNotifyOnDateListenerHandler")]
		public virtual unsafe void NotifyOnDateListener ()
		{
			// Calls notifyOnDateListener with no arguments and no result.
			const string __id = "notifyOnDateListener.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_notifyOnDateListener;
#pragma warning disable 0169
		static Delegate GetNotifyOnDateListenerHandler ()
		{
			if (cb_notifyOnDateListener == null)
				cb_notifyOnDateListener = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NotifyOnDateListener);
			return cb_notifyOnDateListener;
		}

		/// <summary>
		/// Reverse path for notifyOnDateListener, reached when a managed subclass overrides it.
		/// </summary>
		static void n_NotifyOnDateListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyOnDateListener ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='onValueSelected' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint']]"
		[global::Android.Runtime.Register ("onValueSelected", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V", "GetOnValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler")]
		public virtual unsafe void OnValueSelected (global::Calrario.MaterialDateTimePicker.Time.Timepoint newValue)
		{
			// Part of the RadialPickerLayout.IOnValueSelectedListener contract this class
			// implements. It sends the new Timepoint to onValueSelected.
			const string __id = "onValueSelected.(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (newValue == null ? IntPtr.Zero : ((global::Java.Lang.Object) newValue).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
#pragma warning disable 0169
		static Delegate GetOnValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler ()
		{
			if (cb_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == null)
				cb_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_);
			return cb_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
		}

		/// <summary>
		/// Reached when Java delivers a selection to a managed subclass that overrides
		/// OnValueSelected. The Timepoint reference stays with the caller.
		/// </summary>
		static void n_OnValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newValue)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.Timepoint newValue = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (native_newValue, JniHandleOwnership.DoNotTransfer);
			__this.OnValueSelected (newValue);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='roundToNearest' and count(parameter)=2 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint'] and parameter[2][@type='com.calrario.materialdatetimepicker.time.Timepoint.TYPE']]"
		[global::Android.Runtime.Register ("roundToNearest", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;)Lcom/calrario/materialdatetimepicker/time/Timepoint;", "GetRoundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Handler")]
		public virtual unsafe global::Calrario.MaterialDateTimePicker.Time.Timepoint RoundToNearest (global::Calrario.MaterialDateTimePicker.Time.Timepoint time, global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE type)
		{
			// Takes a Timepoint and a Timepoint.TYPE value, and returns the Timepoint produced by
			// the Java roundToNearest.
			const string __id = "roundToNearest.(Lcom/calrario/materialdatetimepicker/time/Timepoint;Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;)Lcom/calrario/materialdatetimepicker/time/Timepoint;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (time == null ? IntPtr.Zero : ((global::Java.Lang.Object) time).Handle);
			// Both arguments go by handle, with null sent as a null reference. TYPE is a Java
			// object wrapper too, so it is passed the same way.
			__args [1] = new JniArgumentValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
			// The result arrives as a local reference. GetObject takes it over and returns a
			// Timepoint peer.
			global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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
		/// Unwraps both Java arguments without owning them, calls the managed RoundToNearest, and
		/// hands its result back as a new local reference.
		/// </summary>
		static IntPtr n_RoundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ (IntPtr jnienv, IntPtr native__this, IntPtr native_time, IntPtr native_type)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.Timepoint time = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (native_time, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE type = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE> (native_type, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RoundToNearest (time, type));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setAccentColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setAccentColor", "(Ljava/lang/String;)V", "GetSetAccentColor_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAccentColor (string color)
		{
			// String method for the accent color. setAccentColor exists twice in Java, and the
			// (Ljava/lang/String;)V signature picks the text version rather than the int one used
			// by the AccentColor property.
			const string __id = "setAccentColor.(Ljava/lang/String;)V";
			// The Java string is made before the try block. Its local reference is freed in
			// finally, including when the call throws.
			IntPtr native_color = JNIEnv.NewString (color);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_color);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_color);
			}
		}

		static Delegate cb_setAccentColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAccentColor_Ljava_lang_String_Handler ()
		{
			if (cb_setAccentColor_Ljava_lang_String_ == null)
				cb_setAccentColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAccentColor_Ljava_lang_String_);
			return cb_setAccentColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string with DoNotTransfer, leaving the caller's reference
		/// alone, then calls the managed overload.
		/// </summary>
		static void n_SetAccentColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_color)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string color = JNIEnv.GetString (native_color, JniHandleOwnership.DoNotTransfer);
			__this.SetAccentColor (color);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setCancelColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setCancelColor", "(I)V", "GetSetCancelColor_IHandler")]
		public virtual unsafe void SetCancelColor (int color)
		{
			// Int overload of setCancelColor, selected by the (I)V signature.
			const string __id = "setCancelColor.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (color);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setCancelColor_I;
#pragma warning disable 0169
		static Delegate GetSetCancelColor_IHandler ()
		{
			if (cb_setCancelColor_I == null)
				cb_setCancelColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCancelColor_I);
			return cb_setCancelColor_I;
		}

		/// <summary>
		/// Reverse path for the int overload of setCancelColor.
		/// </summary>
		static void n_SetCancelColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCancelColor (color);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setCancelColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setCancelColor", "(Ljava/lang/String;)V", "GetSetCancelColor_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCancelColor (string color)
		{
			// String overload of setCancelColor. The text is passed to Java unchanged, and its
			// Java copy is freed in finally.
			const string __id = "setCancelColor.(Ljava/lang/String;)V";
			IntPtr native_color = JNIEnv.NewString (color);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_color);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_color);
			}
		}

		static Delegate cb_setCancelColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCancelColor_Ljava_lang_String_Handler ()
		{
			if (cb_setCancelColor_Ljava_lang_String_ == null)
				cb_setCancelColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCancelColor_Ljava_lang_String_);
			return cb_setCancelColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Reverse path for the string overload. The Java string is copied before the managed call.
		/// </summary>
		static void n_SetCancelColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_color)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string color = JNIEnv.GetString (native_color, JniHandleOwnership.DoNotTransfer);
			__this.SetCancelColor (color);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setCancelText' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setCancelText", "(I)V", "GetSetCancelText_IHandler")]
		public virtual unsafe void SetCancelText (int cancelResid)
		{
			// Passes cancelResid as one int. The overload below takes a string and sends text
			// instead.
			const string __id = "setCancelText.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (cancelResid);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setCancelText_I;
#pragma warning disable 0169
		static Delegate GetSetCancelText_IHandler ()
		{
			if (cb_setCancelText_I == null)
				cb_setCancelText_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCancelText_I);
			return cb_setCancelText_I;
		}

		/// <summary>
		/// Reverse path for setCancelText with an int.
		/// </summary>
		static void n_SetCancelText_I (IntPtr jnienv, IntPtr native__this, int cancelResid)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCancelText (cancelResid);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setCancelText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setCancelText", "(Ljava/lang/String;)V", "GetSetCancelText_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCancelText (string cancelString)
		{
			// Text overload of setCancelText. The Java string's local reference is freed in
			// finally.
			const string __id = "setCancelText.(Ljava/lang/String;)V";
			IntPtr native_cancelString = JNIEnv.NewString (cancelString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cancelString);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_cancelString);
			}
		}

		static Delegate cb_setCancelText_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCancelText_Ljava_lang_String_Handler ()
		{
			if (cb_setCancelText_Ljava_lang_String_ == null)
				cb_setCancelText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCancelText_Ljava_lang_String_);
			return cb_setCancelText_Ljava_lang_String_;
		}

		/// <summary>
		/// Reverse path. It copies the Java string before calling the managed override.
		/// </summary>
		static void n_SetCancelText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cancelString)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string cancelString = JNIEnv.GetString (native_cancelString, JniHandleOwnership.DoNotTransfer);
			__this.SetCancelText (cancelString);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setDisabledTimes' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint[]']]"
		[global::Android.Runtime.Register ("setDisabledTimes", "([Lcom/calrario/materialdatetimepicker/time/Timepoint;)V", "GetSetDisabledTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_Handler")]
		public virtual unsafe void SetDisabledTimes (global::Calrario.MaterialDateTimePicker.Time.Timepoint[] disabledTimes)
		{
			// Sends a Timepoint array to setDisabledTimes as a new Java array built from the
			// managed one.
			const string __id = "setDisabledTimes.([Lcom/calrario/materialdatetimepicker/time/Timepoint;)V";
			// NewArray builds a Java array and fills it with the handles of the managed elements,
			// in the same order.
			IntPtr native_disabledTimes = JNIEnv.NewArray (disabledTimes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_disabledTimes);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// After the call, the Java array is copied back into the managed array, so any
				// element Java replaced is visible to the caller. Then the local array reference
				// is freed. Neither step runs for a null array.
				if (disabledTimes != null) {
					JNIEnv.CopyArray (native_disabledTimes, disabledTimes);
					JNIEnv.DeleteLocalRef (native_disabledTimes);
				}
			}
		}

		static Delegate cb_setDisabledTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_;
#pragma warning disable 0169
		static Delegate GetSetDisabledTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_Handler ()
		{
			if (cb_setDisabledTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_ == null)
				cb_setDisabledTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDisabledTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_);
			return cb_setDisabledTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_;
		}

		static void n_SetDisabledTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_disabledTimes)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java owns the incoming array, so it is read with DoNotTransfer into a new managed
			// array.
			global::Calrario.MaterialDateTimePicker.Time.Timepoint[] disabledTimes = (global::Calrario.MaterialDateTimePicker.Time.Timepoint[]) JNIEnv.GetArray (native_disabledTimes, JniHandleOwnership.DoNotTransfer, typeof (global::Calrario.MaterialDateTimePicker.Time.Timepoint));
			__this.SetDisabledTimes (disabledTimes);
			// After the managed call, any changes the override made to the managed array are
			// written back into the Java array the caller still holds.
			if (disabledTimes != null)
				JNIEnv.CopyArray (disabledTimes, native_disabledTimes);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setInitialSelection' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint']]"
		[global::Android.Runtime.Register ("setInitialSelection", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V", "GetSetInitialSelection_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler")]
		public virtual unsafe void SetInitialSelection (global::Calrario.MaterialDateTimePicker.Time.Timepoint time)
		{
			// Timepoint overload of setInitialSelection. Null becomes a null reference.
			const string __id = "setInitialSelection.(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (time == null ? IntPtr.Zero : ((global::Java.Lang.Object) time).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setInitialSelection_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
#pragma warning disable 0169
		static Delegate GetSetInitialSelection_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler ()
		{
			if (cb_setInitialSelection_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == null)
				cb_setInitialSelection_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInitialSelection_Lcom_calrario_materialdatetimepicker_time_Timepoint_);
			return cb_setInitialSelection_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
		}

		/// <summary>
		/// Reverse path for the Timepoint overload. The reference is wrapped without taking
		/// ownership.
		/// </summary>
		static void n_SetInitialSelection_Lcom_calrario_materialdatetimepicker_time_Timepoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_time)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.Timepoint time = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (native_time, JniHandleOwnership.DoNotTransfer);
			__this.SetInitialSelection (time);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setInitialSelection' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setInitialSelection", "(II)V", "GetSetInitialSelection_IIHandler")]
		public virtual unsafe void SetInitialSelection (int hourOfDay, int minute)
		{
			// Hour and minute overload. For example, SetInitialSelection(9, 30) sends 9 and 30
			// under the (II)V signature.
			const string __id = "setInitialSelection.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (hourOfDay);
			__args [1] = new JniArgumentValue (minute);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setInitialSelection_II;
#pragma warning disable 0169
		static Delegate GetSetInitialSelection_IIHandler ()
		{
			if (cb_setInitialSelection_II == null)
				cb_setInitialSelection_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetInitialSelection_II);
			return cb_setInitialSelection_II;
		}

		/// <summary>
		/// Reverse path for the (II)V overload.
		/// </summary>
		static void n_SetInitialSelection_II (IntPtr jnienv, IntPtr native__this, int hourOfDay, int minute)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetInitialSelection (hourOfDay, minute);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setInitialSelection' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("setInitialSelection", "(III)V", "GetSetInitialSelection_IIIHandler")]
		public virtual unsafe void SetInitialSelection (int hourOfDay, int minute, int second)
		{
			// Adds seconds. SetInitialSelection(9, 30, 15) sends three ints in that order under
			// (III)V, and the values are not checked here.
			const string __id = "setInitialSelection.(III)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (hourOfDay);
			__args [1] = new JniArgumentValue (minute);
			__args [2] = new JniArgumentValue (second);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setInitialSelection_III;
#pragma warning disable 0169
		static Delegate GetSetInitialSelection_IIIHandler ()
		{
			if (cb_setInitialSelection_III == null)
				cb_setInitialSelection_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_SetInitialSelection_III);
			return cb_setInitialSelection_III;
		}

		/// <summary>
		/// Reverse path for the (III)V overload.
		/// </summary>
		static void n_SetInitialSelection_III (IntPtr jnienv, IntPtr native__this, int hourOfDay, int minute, int second)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetInitialSelection (hourOfDay, minute, second);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setLocale' and count(parameter)=1 and parameter[1][@type='java.util.Locale']]"
		[global::Android.Runtime.Register ("setLocale", "(Ljava/util/Locale;)V", "GetSetLocale_Ljava_util_Locale_Handler")]
		public virtual unsafe void SetLocale (global::Java.Util.Locale locale)
		{
			// Passes a java.util.Locale by handle. Null becomes a null reference.
			const string __id = "setLocale.(Ljava/util/Locale;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (locale == null ? IntPtr.Zero : ((global::Java.Lang.Object) locale).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setLocale_Ljava_util_Locale_;
#pragma warning disable 0169
		static Delegate GetSetLocale_Ljava_util_Locale_Handler ()
		{
			if (cb_setLocale_Ljava_util_Locale_ == null)
				cb_setLocale_Ljava_util_Locale_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLocale_Ljava_util_Locale_);
			return cb_setLocale_Ljava_util_Locale_;
		}

		/// <summary>
		/// Wraps the incoming Locale without owning it, then calls the managed SetLocale.
		/// </summary>
		static void n_SetLocale_Ljava_util_Locale_ (IntPtr jnienv, IntPtr native__this, IntPtr native_locale)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Locale locale = global::Java.Lang.Object.GetObject<global::Java.Util.Locale> (native_locale, JniHandleOwnership.DoNotTransfer);
			__this.SetLocale (locale);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setMaxTime' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint']]"
		[global::Android.Runtime.Register ("setMaxTime", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V", "GetSetMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler")]
		public virtual unsafe void SetMaxTime (global::Calrario.MaterialDateTimePicker.Time.Timepoint maxTime)
		{
			// Timepoint overload of setMaxTime. Null becomes a null reference.
			const string __id = "setMaxTime.(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (maxTime == null ? IntPtr.Zero : ((global::Java.Lang.Object) maxTime).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
#pragma warning disable 0169
		static Delegate GetSetMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler ()
		{
			if (cb_setMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == null)
				cb_setMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_);
			return cb_setMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
		}

		/// <summary>
		/// Reverse path for the Timepoint overload of setMaxTime.
		/// </summary>
		static void n_SetMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_maxTime)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.Timepoint maxTime = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (native_maxTime, JniHandleOwnership.DoNotTransfer);
			__this.SetMaxTime (maxTime);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setMaxTime' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("setMaxTime", "(III)V", "GetSetMaxTime_IIIHandler")]
		public virtual unsafe void SetMaxTime (int hour, int minute, int second)
		{
			// Hour, minute and second overload. SetMaxTime(18, 0, 0) sends 18, 0 and 0 with no
			// managed check.
			const string __id = "setMaxTime.(III)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (hour);
			__args [1] = new JniArgumentValue (minute);
			__args [2] = new JniArgumentValue (second);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setMaxTime_III;
#pragma warning disable 0169
		static Delegate GetSetMaxTime_IIIHandler ()
		{
			if (cb_setMaxTime_III == null)
				cb_setMaxTime_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_SetMaxTime_III);
			return cb_setMaxTime_III;
		}

		/// <summary>
		/// Reverse path for setMaxTime(III).
		/// </summary>
		static void n_SetMaxTime_III (IntPtr jnienv, IntPtr native__this, int hour, int minute, int second)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMaxTime (hour, minute, second);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setMinTime' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint']]"
		[global::Android.Runtime.Register ("setMinTime", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V", "GetSetMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler")]
		public virtual unsafe void SetMinTime (global::Calrario.MaterialDateTimePicker.Time.Timepoint minTime)
		{
			// Timepoint overload of setMinTime, the counterpart of SetMaxTime.
			const string __id = "setMinTime.(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (minTime == null ? IntPtr.Zero : ((global::Java.Lang.Object) minTime).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
#pragma warning disable 0169
		static Delegate GetSetMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler ()
		{
			if (cb_setMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == null)
				cb_setMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_);
			return cb_setMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
		}

		/// <summary>
		/// Reverse path for the Timepoint overload of setMinTime.
		/// </summary>
		static void n_SetMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_minTime)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.Timepoint minTime = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (native_minTime, JniHandleOwnership.DoNotTransfer);
			__this.SetMinTime (minTime);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setMinTime' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("setMinTime", "(III)V", "GetSetMinTime_IIIHandler")]
		public virtual unsafe void SetMinTime (int hour, int minute, int second)
		{
			// Three-int overload. SetMinTime(8, 0, 0) sends 8, 0 and 0; nothing here checks it
			// against the maximum.
			const string __id = "setMinTime.(III)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (hour);
			__args [1] = new JniArgumentValue (minute);
			__args [2] = new JniArgumentValue (second);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setMinTime_III;
#pragma warning disable 0169
		static Delegate GetSetMinTime_IIIHandler ()
		{
			if (cb_setMinTime_III == null)
				cb_setMinTime_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_SetMinTime_III);
			return cb_setMinTime_III;
		}

		/// <summary>
		/// Reverse path for setMinTime(III).
		/// </summary>
		static void n_SetMinTime_III (IntPtr jnienv, IntPtr native__this, int hour, int minute, int second)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMinTime (hour, minute, second);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setOkColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setOkColor", "(I)V", "GetSetOkColor_IHandler")]
		public virtual unsafe void SetOkColor (int color)
		{
			// Int overload of setOkColor, chosen by the (I)V signature.
			const string __id = "setOkColor.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (color);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setOkColor_I;
#pragma warning disable 0169
		static Delegate GetSetOkColor_IHandler ()
		{
			if (cb_setOkColor_I == null)
				cb_setOkColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOkColor_I);
			return cb_setOkColor_I;
		}

		/// <summary>
		/// Reverse path for the int overload of setOkColor.
		/// </summary>
		static void n_SetOkColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetOkColor (color);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setOkColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setOkColor", "(Ljava/lang/String;)V", "GetSetOkColor_Ljava_lang_String_Handler")]
		public virtual unsafe void SetOkColor (string color)
		{
			// String overload of setOkColor. Its Java string is freed in finally.
			const string __id = "setOkColor.(Ljava/lang/String;)V";
			IntPtr native_color = JNIEnv.NewString (color);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_color);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_color);
			}
		}

		static Delegate cb_setOkColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetOkColor_Ljava_lang_String_Handler ()
		{
			if (cb_setOkColor_Ljava_lang_String_ == null)
				cb_setOkColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOkColor_Ljava_lang_String_);
			return cb_setOkColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Reverse path for the string overload of setOkColor.
		/// </summary>
		static void n_SetOkColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_color)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string color = JNIEnv.GetString (native_color, JniHandleOwnership.DoNotTransfer);
			__this.SetOkColor (color);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setOkText' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setOkText", "(I)V", "GetSetOkText_IHandler")]
		public virtual unsafe void SetOkText (int okResid)
		{
			// Int overload of setOkText, sending okResid as given.
			const string __id = "setOkText.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (okResid);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setOkText_I;
#pragma warning disable 0169
		static Delegate GetSetOkText_IHandler ()
		{
			if (cb_setOkText_I == null)
				cb_setOkText_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOkText_I);
			return cb_setOkText_I;
		}

		/// <summary>
		/// Reverse path for setOkText with an int.
		/// </summary>
		static void n_SetOkText_I (IntPtr jnienv, IntPtr native__this, int okResid)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetOkText (okResid);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setOkText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setOkText", "(Ljava/lang/String;)V", "GetSetOkText_Ljava_lang_String_Handler")]
		public virtual unsafe void SetOkText (string okString)
		{
			// String overload of setOkText. The Java string is made before the try block and freed
			// afterwards.
			const string __id = "setOkText.(Ljava/lang/String;)V";
			IntPtr native_okString = JNIEnv.NewString (okString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_okString);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_okString);
			}
		}

		static Delegate cb_setOkText_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetOkText_Ljava_lang_String_Handler ()
		{
			if (cb_setOkText_Ljava_lang_String_ == null)
				cb_setOkText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOkText_Ljava_lang_String_);
			return cb_setOkText_Ljava_lang_String_;
		}

		/// <summary>
		/// Reverse path. The Java string is copied without taking ownership.
		/// </summary>
		static void n_SetOkText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_okString)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string okString = JNIEnv.GetString (native_okString, JniHandleOwnership.DoNotTransfer);
			__this.SetOkText (okString);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setOnCancelListener' and count(parameter)=1 and parameter[1][@type='android.content.DialogInterface.OnCancelListener']]"
		[global::Android.Runtime.Register ("setOnCancelListener", "(Landroid/content/DialogInterface$OnCancelListener;)V", "GetSetOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_Handler")]
		public virtual unsafe void SetOnCancelListener (global::Android.Content.IDialogInterfaceOnCancelListener onCancelListener)
		{
			// Takes an Android IDialogInterfaceOnCancelListener. Null is sent as a null reference;
			// otherwise the object goes by its handle.
			const string __id = "setOnCancelListener.(Landroid/content/DialogInterface$OnCancelListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (onCancelListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onCancelListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_;
#pragma warning disable 0169
		static Delegate GetSetOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_Handler ()
		{
			if (cb_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_ == null)
				cb_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_);
			return cb_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_;
		}

		/// <summary>
		/// Wraps the Java listener reference without owning it, before calling the managed setter.
		/// </summary>
		static void n_SetOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onCancelListener)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.IDialogInterfaceOnCancelListener onCancelListener = global::Java.Lang.Object.GetObject<global::Android.Content.IDialogInterfaceOnCancelListener> (native_onCancelListener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnCancelListener (onCancelListener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setOnDismissListener' and count(parameter)=1 and parameter[1][@type='android.content.DialogInterface.OnDismissListener']]"
		[global::Android.Runtime.Register ("setOnDismissListener", "(Landroid/content/DialogInterface$OnDismissListener;)V", "GetSetOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_Handler")]
		public virtual unsafe void SetOnDismissListener (global::Android.Content.IDialogInterfaceOnDismissListener onDismissListener)
		{
			// Same as SetOnCancelListener, for an IDialogInterfaceOnDismissListener.
			const string __id = "setOnDismissListener.(Landroid/content/DialogInterface$OnDismissListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (onDismissListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onDismissListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_;
#pragma warning disable 0169
		static Delegate GetSetOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_Handler ()
		{
			if (cb_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_ == null)
				cb_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_);
			return cb_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_;
		}

		/// <summary>
		/// Reverse path for setOnDismissListener.
		/// </summary>
		static void n_SetOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onDismissListener)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.IDialogInterfaceOnDismissListener onDismissListener = global::Java.Lang.Object.GetObject<global::Android.Content.IDialogInterfaceOnDismissListener> (native_onDismissListener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnDismissListener (onDismissListener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setSelectableTimes' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint[]']]"
		[global::Android.Runtime.Register ("setSelectableTimes", "([Lcom/calrario/materialdatetimepicker/time/Timepoint;)V", "GetSetSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_Handler")]
		public virtual unsafe void SetSelectableTimes (global::Calrario.MaterialDateTimePicker.Time.Timepoint[] selectableTimes)
		{
			// Same array round trip as SetDisabledTimes. A Java array is built from the managed
			// Timepoint array, and after the call its elements are copied back and the local
			// reference freed, unless the array was null.
			const string __id = "setSelectableTimes.([Lcom/calrario/materialdatetimepicker/time/Timepoint;)V";
			IntPtr native_selectableTimes = JNIEnv.NewArray (selectableTimes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_selectableTimes);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (selectableTimes != null) {
					JNIEnv.CopyArray (native_selectableTimes, selectableTimes);
					JNIEnv.DeleteLocalRef (native_selectableTimes);
				}
			}
		}

		static Delegate cb_setSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_;
#pragma warning disable 0169
		static Delegate GetSetSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_Handler ()
		{
			if (cb_setSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_ == null)
				cb_setSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_);
			return cb_setSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_;
		}

		static void n_SetSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_selectableTimes)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java array into a managed one without taking ownership of the caller's
			// reference.
			global::Calrario.MaterialDateTimePicker.Time.Timepoint[] selectableTimes = (global::Calrario.MaterialDateTimePicker.Time.Timepoint[]) JNIEnv.GetArray (native_selectableTimes, JniHandleOwnership.DoNotTransfer, typeof (global::Calrario.MaterialDateTimePicker.Time.Timepoint));
			__this.SetSelectableTimes (selectableTimes);
			// Writes changes made by the managed override back into the caller's Java array.
			if (selectableTimes != null)
				JNIEnv.CopyArray (selectableTimes, native_selectableTimes);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setStartTime' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setStartTime", "(II)V", "GetSetStartTime_IIHandler")]
		public virtual unsafe void SetStartTime (int hourOfDay, int minute)
		{
			// Two-int overload of setStartTime. SetStartTime(7, 45) sends 7 and 45.
			const string __id = "setStartTime.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (hourOfDay);
			__args [1] = new JniArgumentValue (minute);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setStartTime_II;
#pragma warning disable 0169
		static Delegate GetSetStartTime_IIHandler ()
		{
			if (cb_setStartTime_II == null)
				cb_setStartTime_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetStartTime_II);
			return cb_setStartTime_II;
		}

		/// <summary>
		/// Reverse path for setStartTime(II).
		/// </summary>
		static void n_SetStartTime_II (IntPtr jnienv, IntPtr native__this, int hourOfDay, int minute)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetStartTime (hourOfDay, minute);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setStartTime' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("setStartTime", "(III)V", "GetSetStartTime_IIIHandler")]
		public virtual unsafe void SetStartTime (int hourOfDay, int minute, int second)
		{
			// Three-int overload that adds seconds in slot 2.
			const string __id = "setStartTime.(III)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (hourOfDay);
			__args [1] = new JniArgumentValue (minute);
			__args [2] = new JniArgumentValue (second);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setStartTime_III;
#pragma warning disable 0169
		static Delegate GetSetStartTime_IIIHandler ()
		{
			if (cb_setStartTime_III == null)
				cb_setStartTime_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_SetStartTime_III);
			return cb_setStartTime_III;
		}

		/// <summary>
		/// Reverse path for setStartTime(III).
		/// </summary>
		static void n_SetStartTime_III (IntPtr jnienv, IntPtr native__this, int hourOfDay, int minute, int second)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetStartTime (hourOfDay, minute, second);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setThemeDark' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setThemeDark", "(Z)V", "GetSetThemeDark_ZHandler")]
		public virtual unsafe void SetThemeDark (bool dark)
		{
			// Sends the flag to setThemeDark. IsThemeDark reads the matching isThemeDark.
			const string __id = "setThemeDark.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (dark);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setThemeDark_Z;
#pragma warning disable 0169
		static Delegate GetSetThemeDark_ZHandler ()
		{
			if (cb_setThemeDark_Z == null)
				cb_setThemeDark_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetThemeDark_Z);
			return cb_setThemeDark_Z;
		}

		/// <summary>
		/// Reverse path for setThemeDark.
		/// </summary>
		static void n_SetThemeDark_Z (IntPtr jnienv, IntPtr native__this, bool dark)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetThemeDark (dark);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setTimeInterval' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setTimeInterval", "(I)V", "GetSetTimeInterval_IHandler")]
		public virtual unsafe void SetTimeInterval (int hourInterval)
		{
			// One-int overload of setTimeInterval, sending only hourInterval.
			const string __id = "setTimeInterval.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (hourInterval);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setTimeInterval_I;
#pragma warning disable 0169
		static Delegate GetSetTimeInterval_IHandler ()
		{
			if (cb_setTimeInterval_I == null)
				cb_setTimeInterval_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTimeInterval_I);
			return cb_setTimeInterval_I;
		}

		/// <summary>
		/// Reverse path for setTimeInterval(I).
		/// </summary>
		static void n_SetTimeInterval_I (IntPtr jnienv, IntPtr native__this, int hourInterval)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTimeInterval (hourInterval);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setTimeInterval' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setTimeInterval", "(II)V", "GetSetTimeInterval_IIHandler")]
		public virtual unsafe void SetTimeInterval (int hourInterval, int minuteInterval)
		{
			// Two-int overload. SetTimeInterval(1, 15) sends hourInterval 1 and minuteInterval 15
			// in slots 0 and 1.
			const string __id = "setTimeInterval.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (hourInterval);
			__args [1] = new JniArgumentValue (minuteInterval);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setTimeInterval_II;
#pragma warning disable 0169
		static Delegate GetSetTimeInterval_IIHandler ()
		{
			if (cb_setTimeInterval_II == null)
				cb_setTimeInterval_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetTimeInterval_II);
			return cb_setTimeInterval_II;
		}

		/// <summary>
		/// Reverse path for setTimeInterval(II).
		/// </summary>
		static void n_SetTimeInterval_II (IntPtr jnienv, IntPtr native__this, int hourInterval, int minuteInterval)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTimeInterval (hourInterval, minuteInterval);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setTimeInterval' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("setTimeInterval", "(III)V", "GetSetTimeInterval_IIIHandler")]
		public virtual unsafe void SetTimeInterval (int hourInterval, int minuteInterval, int secondInterval)
		{
			// Three-int overload that adds secondInterval in slot 2. Zero or negative values are
			// not checked here.
			const string __id = "setTimeInterval.(III)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (hourInterval);
			__args [1] = new JniArgumentValue (minuteInterval);
			__args [2] = new JniArgumentValue (secondInterval);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setTimeInterval_III;
#pragma warning disable 0169
		static Delegate GetSetTimeInterval_IIIHandler ()
		{
			if (cb_setTimeInterval_III == null)
				cb_setTimeInterval_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_SetTimeInterval_III);
			return cb_setTimeInterval_III;
		}

		/// <summary>
		/// Reverse path for setTimeInterval(III).
		/// </summary>
		static void n_SetTimeInterval_III (IntPtr jnienv, IntPtr native__this, int hourInterval, int minuteInterval, int secondInterval)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTimeInterval (hourInterval, minuteInterval, secondInterval);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setTimepointLimiter' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.time.TimepointLimiter']]"
		[global::Android.Runtime.Register ("setTimepointLimiter", "(Lcom/calrario/materialdatetimepicker/time/TimepointLimiter;)V", "GetSetTimepointLimiter_Lcom_calrario_materialdatetimepicker_time_TimepointLimiter_Handler")]
		public virtual unsafe void SetTimepointLimiter (global::Calrario.MaterialDateTimePicker.Time.ITimepointLimiter limiter)
		{
			// Passes an ITimepointLimiter by handle. A managed limiter must be a Java.Lang.Object
			// to have one, and null becomes a null reference.
			const string __id = "setTimepointLimiter.(Lcom/calrario/materialdatetimepicker/time/TimepointLimiter;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (limiter == null ? IntPtr.Zero : ((global::Java.Lang.Object) limiter).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setTimepointLimiter_Lcom_calrario_materialdatetimepicker_time_TimepointLimiter_;
#pragma warning disable 0169
		static Delegate GetSetTimepointLimiter_Lcom_calrario_materialdatetimepicker_time_TimepointLimiter_Handler ()
		{
			if (cb_setTimepointLimiter_Lcom_calrario_materialdatetimepicker_time_TimepointLimiter_ == null)
				cb_setTimepointLimiter_Lcom_calrario_materialdatetimepicker_time_TimepointLimiter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTimepointLimiter_Lcom_calrario_materialdatetimepicker_time_TimepointLimiter_);
			return cb_setTimepointLimiter_Lcom_calrario_materialdatetimepicker_time_TimepointLimiter_;
		}

		/// <summary>
		/// Wraps the incoming limiter reference without owning it, then calls the managed setter.
		/// </summary>
		static void n_SetTimepointLimiter_Lcom_calrario_materialdatetimepicker_time_TimepointLimiter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_limiter)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Time.ITimepointLimiter limiter = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.ITimepointLimiter> (native_limiter, JniHandleOwnership.DoNotTransfer);
			__this.SetTimepointLimiter (limiter);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='tryVibrate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("tryVibrate", "()V", "GetTryVibrateHandler")]
		public virtual unsafe void TryVibrate ()
		{
			// Calls tryVibrate with no arguments.
			const string __id = "tryVibrate.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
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
		/// Reverse path for tryVibrate.
		/// </summary>
		static void n_TryVibrate (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TryVibrate ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='vibrate' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("vibrate", "(Z)V", "GetVibrate_ZHandler")]
		public virtual unsafe void Vibrate (bool vibrate)
		{
			// Sends the flag to vibrate as one boolean.
			const string __id = "vibrate.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (vibrate);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_vibrate_Z;
#pragma warning disable 0169
		static Delegate GetVibrate_ZHandler ()
		{
			if (cb_vibrate_Z == null)
				cb_vibrate_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Vibrate_Z);
			return cb_vibrate_Z;
		}

		/// <summary>
		/// Reverse path for vibrate.
		/// </summary>
		static void n_Vibrate_Z (IntPtr jnienv, IntPtr native__this, bool vibrate)
		{
			global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Vibrate (vibrate);
		}
#pragma warning restore 0169

		/// <summary>
		/// .NET event over the Java time-set listener. Example: adding handlers A and B creates one
		/// implementor on the first add, installs it through OnTimeSetListener, and appends both to
		/// its Handler. Removing A leaves the listener in place. Removing B empties Handler, so the
		/// remove path clears the Java listener by assigning null.
		/// </summary>
		public event global::System.EventHandler<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.TimeSetEventArgs> TimeSet {
			add {
				// The factory and the install lambda run only when
				// weak_implementor___SetOnTimeSetListener holds no live implementor. Later adds
				// reuse it and only append value to Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener, global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListenerImplementor> (ref weak_implementor___SetOnTimeSetListener, __CreateIOnTimeSetListenerImplementor, __v => OnTimeSetListener = __v, __h => __h.Handler += value);
			}
			remove {
				// __IsEmpty is checked after value is removed. Only when it returns true is the
				// Java listener set to null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener, global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListenerImplementor> (ref weak_implementor___SetOnTimeSetListener, global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListenerImplementor.__IsEmpty, __v => OnTimeSetListener = null, __h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Passes the dialog as sender, so every TimeSet handler receives this TimePickerDialog as
		/// its sender argument.
		/// </summary>
		global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListenerImplementor __CreateIOnTimeSetListenerImplementor ()
		{
			return new global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListenerImplementor (this);
		}
	}
}
