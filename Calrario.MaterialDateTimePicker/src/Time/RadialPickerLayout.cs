/*
 * Binds the Java RadialPickerLayout view to .NET so managed code can create it, read and set its
 * time fields, forward touches and receive its selection callbacks. Each Java method has a managed
 * member that calls into Java through the shared _members table. It also has a static n_ callback,
 * which the runtime binds on demand through the handler named in its Register attribute, so that
 * Java calls into a managed subclass reach the managed override. The three events all feed one
 * managed listener object that is installed through SetOnValueSelectedListener and removed again
 * once its last handler is gone. An invoker class wraps Java-side listeners, and an implementor
 * class turns Java listener calls into .NET events.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Calrario.MaterialDateTimePicker.Time {
	// Metadata.xml XPath class reference: path="/android-api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='RadialPickerLayout']"
	[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/time/RadialPickerLayout", DoNotGenerateAcw=true)]
	public class RadialPickerLayout : global::Android.Widget.FrameLayout, global::Android.Views.View.IOnTouchListener {
		/// <summary>
		/// Hides the inherited class_ref and returns the JNI handle of the Java RadialPickerLayout
		/// class resolved by _members, not the runtime class of any one instance.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every InstanceMethods call in this class resolves its method IDs through this table, so
		/// a subclass keeps lookups tied to the declared Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base object which Java class and managed type
		/// this binding was declared for, so it can tell this exact type from managed subclasses.
		/// </summary>
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer decides whether the
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected RadialPickerLayout (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// One table per class, built from the JNI class name, which caches the class reference and
		/// the method and constructor IDs that the string keys below look up.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/calrario/materialdatetimepicker/time/RadialPickerLayout", typeof (RadialPickerLayout));

		/// <summary>
		/// Creates a new Java RadialPickerLayout with the (Context, AttributeSet) constructor; the
		/// base call with IntPtr.Zero leaves the wrapper unbound until the steps below attach a
		/// handle.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe RadialPickerLayout (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a Java handle is already attached when the base constructor returns, this object
			// is already bound to a Java instance, and creating another would leave two Java
			// objects for one wrapper.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// The arguments live in stack memory, so they stay valid only during this call; a null
			// context or attrs is sent as a null Java reference.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((attrs == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			// Creation uses the runtime type of this, so a managed subclass gets a Java object of
			// its own Java peer class rather than the plain base class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", ((object) this).GetType (), __args);
			// SetHandle must come between the start and finish calls, so the wrapper owns the new
			// local reference before the Java constructor completes; TransferLocalRef lets the
			// wrapper replace that reference and free it.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same signature string and arguments used to start
			// it; the two signature strings must match.
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getCurrentItemShowing callback, created once on
		/// first request and reused after that.
		/// </summary>
		static global::System.Delegate? cb_getCurrentItemShowing;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this handler by the name given in the Register attribute on
		/// CurrentItemShowing when it binds native methods; the null check means only the first
		/// call creates a delegate.
		/// </summary>
		static global::System.Delegate GetGetCurrentItemShowingHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetCurrentItemShowing so that a managed
			// exception thrown during the callback is handled by the runtime rather than escaping
			// into Java.
			if (cb_getCurrentItemShowing == null)
				cb_getCurrentItemShowing = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<nint, nint, int>) n_GetCurrentItemShowing);
			return cb_getCurrentItemShowing;
		}

		/// <summary>
		/// Entry point from Java: it finds the managed peer for the Java this pointer and reads the
		/// virtual property, so a managed override answers the Java call.
		/// </summary>
		static int n_GetCurrentItemShowing (nint jnienv, nint native__this)
		{
			// DoNotTransfer leaves the reference owned by the Java caller; the null-forgiving
			// operator assumes a peer always exists for an object Java calls back on.
			global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.CurrentItemShowing;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java getCurrentItemShowing() result as a plain int; the binding does not check
		/// its range.
		/// </summary>
		public virtual unsafe int CurrentItemShowing {
			// Metadata.xml XPath method reference: path="/android-api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='RadialPickerLayout']/method[@name='getCurrentItemShowing' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCurrentItemShowing", "()I", "GetGetCurrentItemShowingHandler")]
			get {
				// The key combines the Java method name and JNI signature, and _members uses it to
				// find and cache the method ID.
				const string __id = "getCurrentItemShowing.()I";
			
				// No arguments are passed, so null stands in for the argument pointer; the result
				// is a Java int returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static global::System.Delegate? cb_getHours;
#pragma warning disable 0169
		static global::System.Delegate GetGetHoursHandler ()
		{
			if (cb_getHours == null)
				cb_getHours = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<nint, nint, int>) n_GetHours);
			return cb_getHours;
		}

		static int n_GetHours (nint jnienv, nint native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.Hours;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same read path as CurrentItemShowing, backed by Java getHours(); the value is whatever
		/// the Java view reports, with no conversion here.
		/// </summary>
		public virtual unsafe int Hours {
			// Metadata.xml XPath method reference: path="/android-api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='RadialPickerLayout']/method[@name='getHours' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getHours", "()I", "GetGetHoursHandler")]
			get {
				const string __id = "getHours.()I";
			
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static global::System.Delegate? cb_getIsCurrentlyAmOrPm;
#pragma warning disable 0169
		static global::System.Delegate GetGetIsCurrentlyAmOrPmHandler ()
		{
			if (cb_getIsCurrentlyAmOrPm == null)
				cb_getIsCurrentlyAmOrPm = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<nint, nint, int>) n_GetIsCurrentlyAmOrPm);
			return cb_getIsCurrentlyAmOrPm;
		}

		static int n_GetIsCurrentlyAmOrPm (nint jnienv, nint native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.IsCurrentlyAmOrPm;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by Java getIsCurrentlyAmOrPm(); despite the Is prefix it returns an int, not a
		/// bool, so compare it against the Java side's own values.
		/// </summary>
		public virtual unsafe int IsCurrentlyAmOrPm {
			// Metadata.xml XPath method reference: path="/android-api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='RadialPickerLayout']/method[@name='getIsCurrentlyAmOrPm' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIsCurrentlyAmOrPm", "()I", "GetGetIsCurrentlyAmOrPmHandler")]
			get {
				const string __id = "getIsCurrentlyAmOrPm.()I";
			
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static global::System.Delegate? cb_getMinutes;
#pragma warning disable 0169
		static global::System.Delegate GetGetMinutesHandler ()
		{
			if (cb_getMinutes == null)
				cb_getMinutes = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<nint, nint, int>) n_GetMinutes);
			return cb_getMinutes;
		}

		static int n_GetMinutes (nint jnienv, nint native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.Minutes;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by Java getMinutes(), returned as is.
		/// </summary>
		public virtual unsafe int Minutes {
			// Metadata.xml XPath method reference: path="/android-api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='RadialPickerLayout']/method[@name='getMinutes' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMinutes", "()I", "GetGetMinutesHandler")]
			get {
				const string __id = "getMinutes.()I";
			
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static global::System.Delegate? cb_getSeconds;
#pragma warning disable 0169
		static global::System.Delegate GetGetSecondsHandler ()
		{
			if (cb_getSeconds == null)
				cb_getSeconds = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<nint, nint, int>) n_GetSeconds);
			return cb_getSeconds;
		}

		static int n_GetSeconds (nint jnienv, nint native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.Seconds;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by Java getSeconds(), returned as is.
		/// </summary>
		public virtual unsafe int Seconds {
			// Metadata.xml XPath method reference: path="/android-api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='RadialPickerLayout']/method[@name='getSeconds' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSeconds", "()I", "GetGetSecondsHandler")]
			get {
				const string __id = "getSeconds.()I";
			
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the getTime callback; the signature is Func&lt;nint, nint, nint&gt;
		/// because the result goes back to Java as an object handle.
		/// </summary>
		static global::System.Delegate? cb_getTime;
#pragma warning disable 0169
		static global::System.Delegate GetGetTimeHandler ()
		{
			if (cb_getTime == null)
				cb_getTime = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<nint, nint, nint>) n_GetTime);
			return cb_getTime;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides Time; it reads the managed property
		/// and converts the result back into a JNI reference.
		/// </summary>
		static nint n_GetTime (nint jnienv, nint native__this)
		{
			global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a fresh local reference that the JNI frame owns, so the
			// managed Timepoint keeps its own reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Time);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setTime callback; Action&lt;nint, nint, nint&gt; carries the JNI
		/// environment, this and the Timepoint handle.
		/// </summary>
		static global::System.Delegate? cb_setTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
#pragma warning disable 0169
		static global::System.Delegate GetSetTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler ()
		{
			if (cb_setTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == null)
				cb_setTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<nint, nint, nint>) n_SetTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_);
			return cb_setTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
		}

		/// <summary>
		/// Runs when Java calls setTime on an object whose managed type overrides the Time setter.
		/// </summary>
		static void n_SetTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ (nint jnienv, nint native__this, nint native_time)
		{
			global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The Timepoint reference belongs to the Java caller, so DoNotTransfer is used; a null
			// Java argument gives a null managed value.
			global::Calrario.MaterialDateTimePicker.Time.Timepoint? time = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (native_time, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operator only quiets the compiler: a null Java argument still
			// reaches the setter as null.
			__this.Time = time!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/android-api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='RadialPickerLayout']/method[@name='getTime' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/android-api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='RadialPickerLayout']/method[@name='setTime' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint']]"
		public virtual unsafe global::Calrario.MaterialDateTimePicker.Time.Timepoint Time {
			// Getter and setter register separately because Java exposes them as two methods,
			// getTime and setTime, each with its own handler.
			[global::Android.Runtime.Register ("getTime", "()Lcom/calrario/materialdatetimepicker/time/Timepoint;", "GetGetTimeHandler")]
			get {
				const string __id = "getTime.()Lcom/calrario/materialdatetimepicker/time/Timepoint;";
			
				// The returned object reference is a local reference, and ownership passes to the
				// wrapper on the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the resulting wrapper take over and release the local
				// reference; if Java returns null, the result is null despite the non-nullable
				// type.
				return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}

			// Assigning Time calls Java setTime with the given Timepoint.
			[global::Android.Runtime.Register ("setTime", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V", "GetSetTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler")]
			set {
				const string __id = "setTime.(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null value is sent as IntPtr.Zero, which Java receives as null; otherwise the
				// existing Java handle of the Timepoint is passed.
				__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				// The Java object keeps whatever it stores from the argument; the managed wrapper
				// of value is not changed.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for onTouch, the method Java calls because this view implements
		/// View.OnTouchListener.
		/// </summary>
		static global::System.Delegate? cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_;
#pragma warning disable 0169
		static global::System.Delegate GetOnTouch_Landroid_view_View_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_ == null)
				cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<nint, nint, nint, nint, bool>) n_OnTouch_Landroid_view_View_Landroid_view_MotionEvent_);
			return cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Converts both Java references to managed wrappers without taking ownership and routes
		/// the call to the virtual OnTouch, so an override gets the touch.
		/// </summary>
		static bool n_OnTouch_Landroid_view_View_Landroid_view_MotionEvent_ (nint jnienv, nint native__this, nint native_v, nint native_e)
		{
			global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View? v = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_v, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent? e = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The bool return goes back to Java as the listener result, which tells Android
			// whether the touch was handled.
			bool __ret = __this.OnTouch (v, e);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/android-api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='RadialPickerLayout']/method[@name='onTouch' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.view.MotionEvent']]"
		[global::Android.Runtime.Register ("onTouch", "(Landroid/view/View;Landroid/view/MotionEvent;)Z", "GetOnTouch_Landroid_view_View_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool OnTouch (global::Android.Views.View? v, global::Android.Views.MotionEvent? e)
		{
			// Calls the Java onTouch(View, MotionEvent) implementation; this is the member that
			// satisfies IOnTouchListener for managed callers.
			const string __id = "onTouch.(Landroid/view/View;Landroid/view/MotionEvent;)Z";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// A null view or event is passed on as a Java null rather than rejected here.
			__args [0] = new global::Java.Interop.JniArgumentValue ((v == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((e == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
			// Returns the Java boolean result without change.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for setAmOrPm(int), created at most once.
		/// </summary>
		static global::System.Delegate? cb_setAmOrPm_I;
#pragma warning disable 0169
		static global::System.Delegate GetSetAmOrPm_IHandler ()
		{
			if (cb_setAmOrPm_I == null)
				cb_setAmOrPm_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<nint, nint, int>) n_SetAmOrPm_I);
			return cb_setAmOrPm_I;
		}

		/// <summary>
		/// Java-to-managed path for setAmOrPm: the int arrives as is and is handed to the virtual
		/// method.
		/// </summary>
		static void n_SetAmOrPm_I (nint jnienv, nint native__this, int amOrPm)
		{
			global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SetAmOrPm (amOrPm);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/android-api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='RadialPickerLayout']/method[@name='setAmOrPm' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setAmOrPm", "(I)V", "GetSetAmOrPm_IHandler")]
		public virtual unsafe void SetAmOrPm (int amOrPm)
		{
			// Forwards an int to Java setAmOrPm; the binding does not check which values are
			// accepted.
			const string __id = "setAmOrPm.(I)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A primitive int goes straight into the JNI argument slot, with no reference handling
			// needed.
			__args [0] = new global::Java.Interop.JniArgumentValue (amOrPm);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for setCurrentItemShowing(int, boolean); the bool parameter maps the JNI
		/// Z type.
		/// </summary>
		static global::System.Delegate? cb_setCurrentItemShowing_IZ;
#pragma warning disable 0169
		static global::System.Delegate GetSetCurrentItemShowing_IZHandler ()
		{
			if (cb_setCurrentItemShowing_IZ == null)
				cb_setCurrentItemShowing_IZ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<nint, nint, int, bool>) n_SetCurrentItemShowing_IZ);
			return cb_setCurrentItemShowing_IZ;
		}

		/// <summary>
		/// Java-to-managed path that passes the index and animate flag unchanged to the virtual
		/// method.
		/// </summary>
		static void n_SetCurrentItemShowing_IZ (nint jnienv, nint native__this, int index, bool animate)
		{
			global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SetCurrentItemShowing (index, animate);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/android-api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='RadialPickerLayout']/method[@name='setCurrentItemShowing' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("setCurrentItemShowing", "(IZ)V", "GetSetCurrentItemShowing_IZHandler")]
		public virtual unsafe void SetCurrentItemShowing (int index, bool animate)
		{
			// Calls Java setCurrentItemShowing with an index and an animate flag; the index range
			// is left to the Java side.
			const string __id = "setCurrentItemShowing.(IZ)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (index);
			__args [1] = new global::Java.Interop.JniArgumentValue (animate);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for setOnValueSelectedListener, used when a managed subclass overrides
		/// SetOnValueSelectedListener.
		/// </summary>
		static global::System.Delegate? cb_setOnValueSelectedListener_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_OnValueSelectedListener_;
#pragma warning disable 0169
		static global::System.Delegate GetSetOnValueSelectedListener_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_OnValueSelectedListener_Handler ()
		{
			if (cb_setOnValueSelectedListener_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_OnValueSelectedListener_ == null)
				cb_setOnValueSelectedListener_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_OnValueSelectedListener_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<nint, nint, nint>) n_SetOnValueSelectedListener_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_OnValueSelectedListener_);
			return cb_setOnValueSelectedListener_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_OnValueSelectedListener_;
		}

		/// <summary>
		/// Turns the Java listener reference into a managed IOnValueSelectedListener; for a plain
		/// Java implementation, the invoker type named in the interface Register attribute provides
		/// the wrapper.
		/// </summary>
		static void n_SetOnValueSelectedListener_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_OnValueSelectedListener_ (nint jnienv, nint native__this, nint native_listener)
		{
			global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener? listener = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener> (native_listener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// A null Java listener reaches the method as null, which clears the listener.
			__this.SetOnValueSelectedListener (listener!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/android-api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='RadialPickerLayout']/method[@name='setOnValueSelectedListener' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.time.RadialPickerLayout.OnValueSelectedListener']]"
		[global::Android.Runtime.Register ("setOnValueSelectedListener", "(Lcom/calrario/materialdatetimepicker/time/RadialPickerLayout$OnValueSelectedListener;)V", "GetSetOnValueSelectedListener_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_OnValueSelectedListener_Handler")]
		public virtual unsafe void SetOnValueSelectedListener (global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener? listener)
		{
			// The signature uses $ for the nested Java interface, as JNI names inner types.
			const string __id = "setOnValueSelectedListener.(Lcom/calrario/materialdatetimepicker/time/RadialPickerLayout$OnValueSelectedListener;)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// Passing null clears the Java listener; the event remove accessors depend on this to
			// detach the shared implementor.
			__args [0] = new global::Java.Interop.JniArgumentValue ((listener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for trySettingInputEnabled(boolean) returning boolean.
		/// </summary>
		static global::System.Delegate? cb_trySettingInputEnabled_Z;
#pragma warning disable 0169
		static global::System.Delegate GetTrySettingInputEnabled_ZHandler ()
		{
			if (cb_trySettingInputEnabled_Z == null)
				cb_trySettingInputEnabled_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<nint, nint, bool, bool>) n_TrySettingInputEnabled_Z);
			return cb_trySettingInputEnabled_Z;
		}

		/// <summary>
		/// Java-to-managed path that returns the managed method's bool back to Java.
		/// </summary>
		static bool n_TrySettingInputEnabled_Z (nint jnienv, nint native__this, bool inputEnabled)
		{
			global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.TrySettingInputEnabled (inputEnabled);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/android-api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='RadialPickerLayout']/method[@name='trySettingInputEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("trySettingInputEnabled", "(Z)Z", "GetTrySettingInputEnabled_ZHandler")]
		public virtual unsafe bool TrySettingInputEnabled (bool inputEnabled)
		{
			// Forwards the flag to Java trySettingInputEnabled and returns its boolean answer; the
			// name suggests the request can be refused, so check the result.
			const string __id = "trySettingInputEnabled.(Z)Z";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (inputEnabled);
			// The Java boolean comes back as the method result unchanged.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Weak link to the one implementor shared by AdvancePicker, EnablePicker and
		/// ValueSelected; being weak, it does not by itself keep the implementor alive.
		/// </summary>
		global::System.WeakReference? weak_implementor_SetOnValueSelectedListener;

		/// <summary>
		/// Raised when the Java listener's advancePicker is called. Subscribing installs the shared
		/// implementor through SetOnValueSelectedListener, which replaces any listener set directly
		/// on the Java view.
		/// </summary>
		public event global::System.EventHandler<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.AdvancePickerEventArgs> AdvancePicker {
			add {
				// AddEventHandler reuses the implementor in the weak reference when it is still
				// alive; otherwise it creates one with __CreateIOnValueSelectedListenerImplementor
				// and installs it before adding value to AdvancePickerHandler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener, global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListenerImplementor> (
						ref weak_implementor_SetOnValueSelectedListener,
						__CreateIOnValueSelectedListenerImplementor,
						SetOnValueSelectedListener,
						__h => __h.AdvancePickerHandler += value);
			}
			// Removing the last handler of all three events clears the Java listener, so a
			// listener set directly after subscribing would also be removed.
			remove {
				// After the handler is removed, __IsEmpty checks all three delegate fields; only
				// when all are null is SetOnValueSelectedListener(null) called.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener, global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListenerImplementor> (
						ref weak_implementor_SetOnValueSelectedListener,
						global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListenerImplementor.__IsEmpty,
						__v => SetOnValueSelectedListener (null),
						__h => __h.AdvancePickerHandler -= value);
			}
		}

		/// <summary>
		/// Raised for the Java enablePicker callback with empty EventArgs; it shares the same
		/// implementor and listener slot as the other two events.
		/// </summary>
		public event global::System.EventHandler EnablePicker {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener, global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListenerImplementor> (
						ref weak_implementor_SetOnValueSelectedListener,
						__CreateIOnValueSelectedListenerImplementor,
						SetOnValueSelectedListener,
						__h => __h.EnablePickerHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener, global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListenerImplementor> (
						ref weak_implementor_SetOnValueSelectedListener,
						global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListenerImplementor.__IsEmpty,
						__v => SetOnValueSelectedListener (null),
						__h => __h.EnablePickerHandler -= value);
			}
		}

		/// <summary>
		/// Raised for onValueSelected; the new Timepoint is stored in ValueSelectedEventArgs, and
		/// it can be null.
		/// </summary>
		public event global::System.EventHandler<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.ValueSelectedEventArgs> ValueSelected {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener, global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListenerImplementor> (
						ref weak_implementor_SetOnValueSelectedListener,
						__CreateIOnValueSelectedListenerImplementor,
						SetOnValueSelectedListener,
						__h => __h.OnValueSelectedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener, global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListenerImplementor> (
						ref weak_implementor_SetOnValueSelectedListener,
						global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListenerImplementor.__IsEmpty,
						__v => SetOnValueSelectedListener (null),
						__h => __h.OnValueSelectedHandler -= value);
			}
		}

		/// <summary>
		/// Builds the implementor with this layout as sender, so every event handler receives this
		/// RadialPickerLayout as its sender argument.
		/// </summary>
		global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListenerImplementor __CreateIOnValueSelectedListenerImplementor ()
		{
			return new global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListenerImplementor (this);
		}

		// Metadata.xml XPath class reference: path="/android-api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='RadialPickerLayout.OnValueSelectedListener']"
		[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/time/RadialPickerLayout$OnValueSelectedListener", "", "Calrario.MaterialDateTimePicker.Time.RadialPickerLayout/IOnValueSelectedListenerInvoker")]
		public interface IOnValueSelectedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/android-api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='RadialPickerLayout.OnValueSelectedListener']/method[@name='advancePicker' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("advancePicker", "(I)V", "GetAdvancePicker_IHandler:Calrario.MaterialDateTimePicker.Time.RadialPickerLayout/IOnValueSelectedListenerInvoker, MaterialDateTimePicker")]
			void AdvancePicker (int index);

			// Metadata.xml XPath method reference: path="/android-api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='RadialPickerLayout.OnValueSelectedListener']/method[@name='enablePicker' and count(parameter)=0]"
			[global::Android.Runtime.Register ("enablePicker", "()V", "GetEnablePickerHandler:Calrario.MaterialDateTimePicker.Time.RadialPickerLayout/IOnValueSelectedListenerInvoker, MaterialDateTimePicker")]
			void EnablePicker ();

			// Metadata.xml XPath method reference: path="/android-api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='RadialPickerLayout.OnValueSelectedListener']/method[@name='onValueSelected' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint']]"
			[global::Android.Runtime.Register ("onValueSelected", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V", "GetOnValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler:Calrario.MaterialDateTimePicker.Time.RadialPickerLayout/IOnValueSelectedListenerInvoker, MaterialDateTimePicker")]
			void OnValueSelected (global::Calrario.MaterialDateTimePicker.Time.Timepoint? newTime);

		}

		/// <summary>
		/// Managed wrapper for a Java object that implements OnValueSelectedListener but has no
		/// managed peer; calls made on it go through JNI to the Java methods.
		/// </summary>
		[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/time/RadialPickerLayout$OnValueSelectedListener", DoNotGenerateAcw=true)]
		internal class IOnValueSelectedListenerInvoker : global::Java.Lang.Object, IOnValueSelectedListener {
			/// <summary>
			/// Handle of the Java interface type, used only by Validate to check instances; calls
			/// use the runtime class kept in class_ref.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Resolves a handle to a managed IOnValueSelectedListener, reusing an existing peer
			/// when one is registered.
			/// </summary>
			public static new IOnValueSelectedListener? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnValueSelectedListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle that does not implement the Java
			/// interface is rejected before any wrapper is built.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// IsInstanceOf is false for objects of other Java types, and the exception message
				// reports the actual Java class name.
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.calrario.materialdatetimepicker.time.RadialPickerLayout.OnValueSelectedListener"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference taken in the constructor before base disposal;
			/// zeroing it keeps a second Dispose from deleting it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The check keeps DeleteGlobalRef from being called with a zero handle.
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Global reference to the Java object's own runtime class, valid from construction
			/// until Dispose; the cached method IDs below are looked up against it.
			/// </summary>
			IntPtr class_ref;
			/// <summary>
			/// Peer table for the invoker type, keyed by the Java interface name.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/materialdatetimepicker/time/RadialPickerLayout$OnValueSelectedListener", typeof (IOnValueSelectedListenerInvoker));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the outer class, reports the per-instance runtime class, since the wrapped
			/// object can be of any Java class that implements the interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Validate runs inside the base call, so a bad handle throws before the wrapper takes
			/// ownership of the reference.
			/// </summary>
			public IOnValueSelectedListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that would only last for the current
				// JNI frame.
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				// Promoted to a global reference so that it stays valid across later calls and
				// threads, until Dispose frees it.
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global copy exists.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate used when Java calls advancePicker on a managed implementation of
			/// the interface.
			/// </summary>
			static Delegate? cb_advancePicker_I;
#pragma warning disable 0169
			static Delegate GetAdvancePicker_IHandler ()
			{
				if (cb_advancePicker_I == null)
					cb_advancePicker_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_AdvancePicker_I);
				return cb_advancePicker_I;
			}

			/// <summary>
			/// Looks up the managed implementor for the Java this pointer and calls its
			/// AdvancePicker; this is how the implementor's handlers are reached from Java.
			/// </summary>
			static void n_AdvancePicker_I (IntPtr jnienv, IntPtr native__this, int index)
			{
				Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AdvancePicker (index);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached on this instance, because it is resolved against this object's own
			/// runtime class.
			/// </summary>
			IntPtr id_advancePicker_I;
			public unsafe void AdvancePicker (int index)
			{
				// Resolved on first use only; IntPtr.Zero marks it as not yet looked up.
				if (id_advancePicker_I == IntPtr.Zero)
					id_advancePicker_I = JNIEnv.GetMethodID (class_ref, "advancePicker", "(I)V");
				// One stack-allocated JValue carries the int index for the duration of the call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (index);
				// A virtual JNI call, so the Java object's own advancePicker implementation runs.
				global::Android.Runtime.JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_advancePicker_I, __args);
			}

			static Delegate? cb_enablePicker;
#pragma warning disable 0169
			static Delegate GetEnablePickerHandler ()
			{
				if (cb_enablePicker == null)
					cb_enablePicker = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EnablePicker);
				return cb_enablePicker;
			}

			static void n_EnablePicker (IntPtr jnienv, IntPtr native__this)
			{
				Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EnablePicker ();
			}
#pragma warning restore 0169

			IntPtr id_enablePicker;
			/// <summary>
			/// Calls Java enablePicker with no arguments, resolving and caching its method ID on
			/// first use.
			/// </summary>
			public void EnablePicker ()
			{
				if (id_enablePicker == IntPtr.Zero)
					id_enablePicker = JNIEnv.GetMethodID (class_ref, "enablePicker", "()V");
				// With no arguments, the overload without an argument array is used.
				global::Android.Runtime.JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_enablePicker);
			}

			static Delegate? cb_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
#pragma warning disable 0169
			static Delegate GetOnValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler ()
			{
				if (cb_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == null)
					cb_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_);
				return cb_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
			}

			/// <summary>
			/// Java-to-managed path for onValueSelected; both references stay owned by the Java
			/// caller.
			/// </summary>
			static void n_OnValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newTime)
			{
				global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Calrario.MaterialDateTimePicker.Time.Timepoint? newTime = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Time.Timepoint> (native_newTime, JniHandleOwnership.DoNotTransfer);
				// A null Java Timepoint reaches the managed method as null despite the
				// null-forgiving operator.
				__this.OnValueSelected (newTime!);
			}
#pragma warning restore 0169

			IntPtr id_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
			/// <summary>
			/// Forwards a Timepoint to the Java onValueSelected, caching the method ID on first
			/// use.
			/// </summary>
			public unsafe void OnValueSelected (global::Calrario.MaterialDateTimePicker.Time.Timepoint? newTime)
			{
				if (id_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == IntPtr.Zero)
					id_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = JNIEnv.GetMethodID (class_ref, "onValueSelected", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V");
				JValue* __args = stackalloc JValue [1];
				// A null newTime is sent as a Java null.
				__args [0] = new JValue ((newTime == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newTime).Handle);
				global::Android.Runtime.JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_, __args);
			}

		}
		/// <summary>
		/// Event data for AdvancePicker, holding the index from the Java advancePicker call in a
		/// private field.
		/// </summary>
		public class AdvancePickerEventArgs : global::System.EventArgs {
			public AdvancePickerEventArgs (int index)
			{
				this.index = index;
			}

			int index;
		}

		/// <summary>
		/// Event data for ValueSelected, holding the selected Timepoint (possibly null) in a
		/// private field.
		/// </summary>
		public class ValueSelectedEventArgs : global::System.EventArgs {
			public ValueSelectedEventArgs (global::Calrario.MaterialDateTimePicker.Time.Timepoint? newTime)
			{
				this.newTime = newTime;
			}

			global::Calrario.MaterialDateTimePicker.Time.Timepoint? newTime;
		}
		/// <summary>
		/// Registered under a separate Java class name so the runtime can provide a Java class that
		/// implements the listener interface and routes its calls into this managed object.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/calrario/materialdatetimepicker/time/RadialPickerLayout_OnValueSelectedListenerImplementor")]
		internal sealed class IOnValueSelectedListenerImplementor : global::Java.Lang.Object, IOnValueSelectedListener {

			/// <summary>
			/// The object passed as sender to every handler;
			/// __CreateIOnValueSelectedListenerImplementor sets it to the owning layout.
			/// </summary>
			object sender;

			/// <summary>
			/// StartCreateInstance creates the Java peer with its no-argument constructor, and the
			/// base takes over the returned local reference.
			/// </summary>
			public IOnValueSelectedListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/calrario/materialdatetimepicker/time/RadialPickerLayout_OnValueSelectedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Finishing construction after the base constructor has bound the handle completes
				// the two-step creation with the same ()V signature.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				// Assigned after the Java object exists; a callback that arrived before this line
				// would see a null sender.
				this.sender = sender;
			}

			/// <summary>
			/// Delegate field that the AdvancePicker event add and remove accessors change; it is
			/// null when nothing is subscribed.
			/// </summary>
			public global::System.EventHandler<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.AdvancePickerEventArgs>? AdvancePickerHandler;
			public void AdvancePicker (int index)
			{
				// Reading the field into a local first means a handler removed on another thread
				// between the check and the call cannot cause a null invocation.
				global::System.EventHandler<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.AdvancePickerEventArgs>? __h = AdvancePickerHandler;
				if (__h != null)
					__h (sender, new global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.AdvancePickerEventArgs (index));
			}

			/// <summary>
			/// Handlers for enablePicker; they receive fresh empty EventArgs because the Java call
			/// carries no data.
			/// </summary>
			public global::System.EventHandler? EnablePickerHandler;
			public void EnablePicker ()
			{
				global::System.EventHandler? __h = EnablePickerHandler;
				// Same copy-then-check pattern, so nothing happens when there are no subscribers.
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			/// <summary>
			/// Handlers for onValueSelected, fed by the ValueSelected event accessors.
			/// </summary>
			public global::System.EventHandler<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.ValueSelectedEventArgs>? OnValueSelectedHandler;
			public void OnValueSelected (global::Calrario.MaterialDateTimePicker.Time.Timepoint? newTime)
			{
				global::System.EventHandler<global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.ValueSelectedEventArgs>? __h = OnValueSelectedHandler;
				if (__h != null)
					__h (sender, new global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.ValueSelectedEventArgs (newTime));
			}

			/// <summary>
			/// Used by the event remove accessors to decide when the Java listener can be cleared.
			/// </summary>
			internal static bool __IsEmpty (global::Calrario.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListenerImplementor value)
			{
				// True only when all three delegate fields are null, so removing one event's last
				// handler keeps the listener while either other event still has a subscriber.
				return value.AdvancePickerHandler == null && value.EnablePickerHandler == null && value.OnValueSelectedHandler == null;
			}
		}
	}
}
