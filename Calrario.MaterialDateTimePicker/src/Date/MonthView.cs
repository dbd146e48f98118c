/*
 * Lets managed code use and subclass a Java month-grid calendar view through JNI. Each Java method
 * has a managed wrapper that calls into Java through the shared _members table. It also has a
 * static n_ callback, with a cached delegate, that lets Java reach a managed subclass override.
 * Java instance and static fields appear as properties that read or write the Java field on each
 * access. DrawMonthDay has no body that calls Java, so a managed subclass must supply it. Day
 * clicks reach managed code through SetOnDayClickListener with an IOnDayClickListener, or through
 * the DayClick event, which installs one Java-backed implementor that passes clicks to its
 * EventHandler.
 */
using Android.Runtime;
using Android.Content;
using System;
using Android.Graphics;
using Java.Interop;
using Java.Util;
using Android.Util;
using Android.Views;
namespace Calrario.MaterialDateTimePicker.Date
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']"
	[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/date/MonthView", DoNotGenerateAcw=true)]
	public abstract class MonthView : global::Android.Views.View {
		/// <summary>
		/// Binds this managed type to its Java class. Every wrapper below resolves and caches
		/// method and field IDs through this table by the signature string it passes in. A
		/// signature that does not match the Java declaration is therefore only detected when that
		/// member is first used, not when the code compiles.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/materialdatetimepicker/date/MonthView", typeof (MonthView));

		/// <summary>
		/// Raw JNI handle of the Java class. It is read from the lookup table on each access rather
		/// than stored in a field of its own.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this class's lookup table, so calls made on behalf of a managed
		/// subclass still resolve IDs against the Java class declared here.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this type's own Java class sits in the
		/// hierarchy. The runtime uses them to tell a plain wrapper from a managed subclass that
		/// overrides Java methods.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Weak reference to the IOnDayClickListenerImplementor behind the DayClick event. When it
		/// is null or its target has been collected, no implementor is in use, and the next handler
		/// added creates and registers a fresh one.
		/// </summary>
		WeakReference weak_implementor_SetOnDayClickListener;

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists. transfer says whether
		/// this wrapper takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected MonthView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java instance from managed code. A null context is passed to the Java
		/// constructor as a zero handle.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe MonthView (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";

			// A handle is already present when Java created the object first and the runtime built
			// this wrapper during that construction. Allocating here as well would leave two Java
			// objects for one wrapper, so the constructor returns at once.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The argument goes on the stack as a raw JNI handle. The finally block keeps the
				// context wrapper reachable until the Java constructor has finished, so the
				// garbage collector cannot release the handle while Java still uses it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// StartCreateInstance allocates the Java object for the runtime type of this,
				// which for a managed subclass is that subclass's own Java class.
				// FinishCreateInstance then runs the Java constructor with the same arguments.
				// SetHandle sits between them so that Java calls made during construction already
				// find this wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Follows the same creation sequence as the one-argument constructor, adding an attribute
		/// set and a date picker controller. Each of the three arguments may be null and is then
		/// sent as a zero handle.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;Lcom/calrario/materialdatetimepicker/date/DatePickerController;)V", "")]
		public unsafe MonthView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attr, global::Calrario.MaterialDateTimePicker.Date.IDatePickerController controller)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;Lcom/calrario/materialdatetimepicker/date/DatePickerController;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The three handles are stored in the order of the JNI signature: context,
				// attribute set, controller. Putting them in a different order would pass objects
				// of the wrong Java type to the constructor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attr).Handle);
				__args [2] = new JniArgumentValue ((controller == null) ? IntPtr.Zero : ((global::Java.Lang.Object) controller).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (attr);
				GC.KeepAlive (controller);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback. The Handler method named in the
		/// property's Register attribute builds it once, and this static field keeps it reachable
		/// for as long as Java may call it.
		/// </summary>
		static Delegate cb_getAccessibilityFocus;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first use only. JNINativeWrapper.CreateDelegate wraps
		/// n_GetAccessibilityFocus so that a managed exception is raised in Java instead of
		/// unwinding through native frames.
		/// </summary>
		static Delegate GetGetAccessibilityFocusHandler ()
		{
			if (cb_getAccessibilityFocus == null)
				cb_getAccessibilityFocus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAccessibilityFocus);
			return cb_getAccessibilityFocus;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides the getter. It finds the existing
		/// wrapper for the Java object without taking over the borrowed reference. It then reads
		/// the managed property and returns a new local reference as the Java result, or zero for a
		/// null day.
		/// </summary>
		static IntPtr n_GetAccessibilityFocus (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AccessibilityFocus);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='getAccessibilityFocus' and count(parameter)=0]"
		public virtual unsafe global::Calrario.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay AccessibilityFocus {
			[Register ("getAccessibilityFocus", "()Lcom/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay;", "GetGetAccessibilityFocusHandler")]
			get {
				const string __id = "getAccessibilityFocus.()Lcom/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay;";
				// When this is a managed subclass, the lookup table calls the Java method
				// non-virtually. An override that reads base.AccessibilityFocus then reaches the
				// Java implementation instead of calling itself again.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is handed to the wrapper, which owns and releases
				// it. A zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCellWidth;
#pragma warning disable 0169
		static Delegate GetGetCellWidthHandler ()
		{
			if (cb_getCellWidth == null)
				cb_getCellWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCellWidth);
			return cb_getCellWidth;
		}

		/// <summary>
		/// Int results cross JNI as plain values, so this callback, unlike the object-returning
		/// ones, creates or releases no references.
		/// </summary>
		static int n_GetCellWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CellWidth;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='getCellWidth' and count(parameter)=0]"
		public virtual unsafe int CellWidth {
			[Register ("getCellWidth", "()I", "GetGetCellWidthHandler")]
			get {
				// The ID joins the Java method name and its JNI signature, here no arguments and
				// an int result. The signature part must match the Java declaration exactly, or
				// the method lookup fails the first time the property is read.
				const string __id = "getCellWidth.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getEdgePadding;
#pragma warning disable 0169
		static Delegate GetGetEdgePaddingHandler ()
		{
			if (cb_getEdgePadding == null)
				cb_getEdgePadding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEdgePadding);
			return cb_getEdgePadding;
		}

		/// <summary>
		/// Routes Java's getEdgePadding call to the managed property, so a subclass override of
		/// EdgePadding is what Java sees.
		/// </summary>
		static int n_GetEdgePadding (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EdgePadding;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='getEdgePadding' and count(parameter)=0]"
		public virtual unsafe int EdgePadding {
			[Register ("getEdgePadding", "()I", "GetGetEdgePaddingHandler")]
			get {
				// EdgePadding calls the Java getter, which a subclass may override. MEdgePadding
				// further down reads the mEdgePadding field directly, so the two can differ when
				// an override computes a different value.
				const string __id = "getEdgePadding.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getMonth;
#pragma warning disable 0169
		static Delegate GetGetMonthHandler ()
		{
			if (cb_getMonth == null)
				cb_getMonth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMonth);
			return cb_getMonth;
		}

		/// <summary>
		/// Java's getMonth call lands here and returns the managed Month property, which may be an
		/// override.
		/// </summary>
		static int n_GetMonth (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Month;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='getMonth' and count(parameter)=0]"
		public virtual unsafe int Month {
			[Register ("getMonth", "()I", "GetGetMonthHandler")]
			get {
				// Month goes through the overridable Java getter, while MMonth reads the mMonth
				// field directly.
				const string __id = "getMonth.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getMonthHeaderSize;
#pragma warning disable 0169
		static Delegate GetGetMonthHeaderSizeHandler ()
		{
			if (cb_getMonthHeaderSize == null)
				cb_getMonthHeaderSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMonthHeaderSize);
			return cb_getMonthHeaderSize;
		}

		/// <summary>
		/// Only reachable from Java: the property it forwards to is protected, so managed code
		/// outside the class hierarchy cannot read the header size through it.
		/// </summary>
		static int n_GetMonthHeaderSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MonthHeaderSize;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='getMonthHeaderSize' and count(parameter)=0]"
		protected virtual unsafe int MonthHeaderSize {
			// Protected in managed code to match its Java visibility. It is still registered, so a
			// managed subclass can override the value Java reads through getMonthHeaderSize.
			[Register ("getMonthHeaderSize", "()I", "GetGetMonthHeaderSizeHandler")]
			get {
				const string __id = "getMonthHeaderSize.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getMonthHeight;
#pragma warning disable 0169
		static Delegate GetGetMonthHeightHandler ()
		{
			if (cb_getMonthHeight == null)
				cb_getMonthHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMonthHeight);
			return cb_getMonthHeight;
		}

		static int n_GetMonthHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MonthHeight;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='getMonthHeight' and count(parameter)=0]"
		public virtual unsafe int MonthHeight {
			// Same int-getter pattern as CellWidth: a virtual Java call whose int result is
			// returned unchanged.
			[Register ("getMonthHeight", "()I", "GetGetMonthHeightHandler")]
			get {
				const string __id = "getMonthHeight.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getYear;
#pragma warning disable 0169
		static Delegate GetGetYearHandler ()
		{
			if (cb_getYear == null)
				cb_getYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetYear);
			return cb_getYear;
		}

		static int n_GetYear (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Year;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='getYear' and count(parameter)=0]"
		public virtual unsafe int Year {
			// Year goes through the overridable Java getter, while MYear reads the mYear field
			// directly.
			[Register ("getYear", "()I", "GetGetYearHandler")]
			get {
				const string __id = "getYear.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_clearAccessibilityFocus;
#pragma warning disable 0169
		static Delegate GetClearAccessibilityFocusHandler ()
		{
			if (cb_clearAccessibilityFocus == null)
				cb_clearAccessibilityFocus = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearAccessibilityFocus);
			return cb_clearAccessibilityFocus;
		}

		/// <summary>
		/// Void callbacks return nothing to Java. Any exception thrown by a managed override is
		/// passed back by the delegate wrapper created above.
		/// </summary>
		static void n_ClearAccessibilityFocus (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearAccessibilityFocus ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='clearAccessibilityFocus' and count(parameter)=0]"
		[Register ("clearAccessibilityFocus", "()V", "GetClearAccessibilityFocusHandler")]
		public virtual unsafe void ClearAccessibilityFocus ()
		{
			// Void Java methods with no arguments pass null for the argument pointer, so nothing
			// is stack-allocated.
			const string __id = "clearAccessibilityFocus.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_dispatchHoverEvent_Landroid_view_MotionEvent_;
#pragma warning disable 0169
		static Delegate GetDispatchHoverEvent_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_dispatchHoverEvent_Landroid_view_MotionEvent_ == null)
				cb_dispatchHoverEvent_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DispatchHoverEvent_Landroid_view_MotionEvent_);
			return cb_dispatchHoverEvent_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// The MotionEvent arrives as a borrowed reference. DoNotTransfer leaves its release to
		/// Java, and the bool from the managed method becomes the JNI result.
		/// </summary>
		static bool n_DispatchHoverEvent_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent e = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DispatchHoverEvent (e);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='dispatchHoverEvent' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
		[Register ("dispatchHoverEvent", "(Landroid/view/MotionEvent;)Z", "GetDispatchHoverEvent_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool DispatchHoverEvent (global::Android.Views.MotionEvent e)
		{
			const string __id = "dispatchHoverEvent.(Landroid/view/MotionEvent;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null event is passed to Java as a zero handle. The finally block keeps the
				// event wrapper alive until the Java call returns.
				__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (e);
			}
		}

		/// <summary>
		/// drawMonthDay has no managed body that calls Java, so every concrete managed subclass
		/// must implement DrawMonthDay. Java reaches that implementation through this cached
		/// callback.
		/// </summary>
		static Delegate cb_drawMonthDay_Landroid_graphics_Canvas_IIIIIIIII;
#pragma warning disable 0169
		static Delegate GetDrawMonthDay_Landroid_graphics_Canvas_IIIIIIIIIHandler ()
		{
			if (cb_drawMonthDay_Landroid_graphics_Canvas_IIIIIIIII == null)
				cb_drawMonthDay_Landroid_graphics_Canvas_IIIIIIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int, int, int, int, int, int>) n_DrawMonthDay_Landroid_graphics_Canvas_IIIIIIIII);
			return cb_drawMonthDay_Landroid_graphics_Canvas_IIIIIIIII;
		}

		/// <summary>
		/// Forwards Java's drawMonthDay to the subclass with the canvas wrapped. The signature
		/// IIIIIIIII carries nine ints, passed through unchanged in order: year, month, day, x, y,
		/// startX, stopX, startY, stopY. Since all nine are ints, a swapped pair would compile and
		/// only show up in the drawing.
		/// </summary>
		static void n_DrawMonthDay_Landroid_graphics_Canvas_IIIIIIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas, int year, int month, int day, int x, int y, int startX, int stopX, int startY, int stopY)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			__this.DrawMonthDay (canvas, year, month, day, x, y, startX, stopX, startY, stopY);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='drawMonthDay' and count(parameter)=10 and parameter[1][@type='android.graphics.Canvas'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='int']]"
		[Register ("drawMonthDay", "(Landroid/graphics/Canvas;IIIIIIIII)V", "GetDrawMonthDay_Landroid_graphics_Canvas_IIIIIIIIIHandler")]
		public abstract void DrawMonthDay (global::Android.Graphics.Canvas canvas, int year, int month, int day, int x, int y, int startX, int stopX, int startY, int stopY);

		static Delegate cb_drawMonthDayLabels_Landroid_graphics_Canvas_;
#pragma warning disable 0169
		static Delegate GetDrawMonthDayLabels_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_drawMonthDayLabels_Landroid_graphics_Canvas_ == null)
				cb_drawMonthDayLabels_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DrawMonthDayLabels_Landroid_graphics_Canvas_);
			return cb_drawMonthDayLabels_Landroid_graphics_Canvas_;
		}

		/// <summary>
		/// Java's drawMonthDayLabels reaches a managed override here. The canvas is wrapped without
		/// taking over Java's reference.
		/// </summary>
		static void n_DrawMonthDayLabels_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			__this.DrawMonthDayLabels (canvas);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='drawMonthDayLabels' and count(parameter)=1 and parameter[1][@type='android.graphics.Canvas']]"
		[Register ("drawMonthDayLabels", "(Landroid/graphics/Canvas;)V", "GetDrawMonthDayLabels_Landroid_graphics_Canvas_Handler")]
		protected virtual unsafe void DrawMonthDayLabels (global::Android.Graphics.Canvas canvas)
		{
			// Draws through the Java implementation by passing the canvas handle. A managed
			// override that calls base ends up here and, as this is a subclass, runs the Java code
			// non-virtually.
			const string __id = "drawMonthDayLabels.(Landroid/graphics/Canvas;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((canvas == null) ? IntPtr.Zero : ((global::Java.Lang.Object) canvas).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (canvas);
			}
		}

		static Delegate cb_drawMonthNums_Landroid_graphics_Canvas_;
#pragma warning disable 0169
		static Delegate GetDrawMonthNums_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_drawMonthNums_Landroid_graphics_Canvas_ == null)
				cb_drawMonthNums_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DrawMonthNums_Landroid_graphics_Canvas_);
			return cb_drawMonthNums_Landroid_graphics_Canvas_;
		}

		/// <summary>
		/// Same canvas callback pattern as the day labels, forwarding to DrawMonthNums.
		/// </summary>
		static void n_DrawMonthNums_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			__this.DrawMonthNums (canvas);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='drawMonthNums' and count(parameter)=1 and parameter[1][@type='android.graphics.Canvas']]"
		[Register ("drawMonthNums", "(Landroid/graphics/Canvas;)V", "GetDrawMonthNums_Landroid_graphics_Canvas_Handler")]
		protected virtual unsafe void DrawMonthNums (global::Android.Graphics.Canvas canvas)
		{
			const string __id = "drawMonthNums.(Landroid/graphics/Canvas;)V";
			try {
				// A null canvas is sent as a zero handle. The finally block keeps the canvas
				// wrapper alive until Java has finished drawing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((canvas == null) ? IntPtr.Zero : ((global::Java.Lang.Object) canvas).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (canvas);
			}
		}

		static Delegate cb_drawMonthTitle_Landroid_graphics_Canvas_;
#pragma warning disable 0169
		static Delegate GetDrawMonthTitle_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_drawMonthTitle_Landroid_graphics_Canvas_ == null)
				cb_drawMonthTitle_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DrawMonthTitle_Landroid_graphics_Canvas_);
			return cb_drawMonthTitle_Landroid_graphics_Canvas_;
		}

		/// <summary>
		/// Same canvas callback pattern, forwarding Java's drawMonthTitle to the managed
		/// DrawMonthTitle.
		/// </summary>
		static void n_DrawMonthTitle_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			__this.DrawMonthTitle (canvas);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='drawMonthTitle' and count(parameter)=1 and parameter[1][@type='android.graphics.Canvas']]"
		[Register ("drawMonthTitle", "(Landroid/graphics/Canvas;)V", "GetDrawMonthTitle_Landroid_graphics_Canvas_Handler")]
		protected virtual unsafe void DrawMonthTitle (global::Android.Graphics.Canvas canvas)
		{
			const string __id = "drawMonthTitle.(Landroid/graphics/Canvas;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((canvas == null) ? IntPtr.Zero : ((global::Java.Lang.Object) canvas).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (canvas);
			}
		}

		static Delegate cb_findDayOffset;
#pragma warning disable 0169
		static Delegate GetFindDayOffsetHandler ()
		{
			if (cb_findDayOffset == null)
				cb_findDayOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_FindDayOffset);
			return cb_findDayOffset;
		}

		/// <summary>
		/// Java's findDayOffset call is answered by the managed FindDayOffset, so an override
		/// changes the value Java code receives.
		/// </summary>
		static int n_FindDayOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.FindDayOffset ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='findDayOffset' and count(parameter)=0]"
		[Register ("findDayOffset", "()I", "GetFindDayOffsetHandler")]
		protected virtual unsafe int FindDayOffset ()
		{
			// Returns the int from the Java findDayOffset unchanged. No arguments are marshalled.
			const string __id = "findDayOffset.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_getDayFromLocation_FF;
#pragma warning disable 0169
		static Delegate GetGetDayFromLocation_FFHandler ()
		{
			if (cb_getDayFromLocation_FF == null)
				cb_getDayFromLocation_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, int>) n_GetDayFromLocation_FF);
			return cb_getDayFromLocation_FF;
		}

		/// <summary>
		/// Both coordinates arrive as jfloat values and go to the managed method unchanged, x first
		/// and then y.
		/// </summary>
		static int n_GetDayFromLocation_FF (IntPtr jnienv, IntPtr native__this, float x, float y)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetDayFromLocation (x, y);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='getDayFromLocation' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("getDayFromLocation", "(FF)I", "GetGetDayFromLocation_FFHandler")]
		public virtual unsafe int GetDayFromLocation (float x, float y)
		{
			const string __id = "getDayFromLocation.(FF)I";
			try {
				// The floats fill the argument array in the order given by the (FF) signature, x
				// then y. Swapping them would pass each coordinate to the other parameter without
				// any error.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (x);
				__args [1] = new JniArgumentValue (y);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_getInternalDayFromLocation_FF;
#pragma warning disable 0169
		static Delegate GetGetInternalDayFromLocation_FFHandler ()
		{
			if (cb_getInternalDayFromLocation_FF == null)
				cb_getInternalDayFromLocation_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, int>) n_GetInternalDayFromLocation_FF);
			return cb_getInternalDayFromLocation_FF;
		}

		/// <summary>
		/// Same float-pair callback as GetDayFromLocation, but it forwards to the protected
		/// GetInternalDayFromLocation.
		/// </summary>
		static int n_GetInternalDayFromLocation_FF (IntPtr jnienv, IntPtr native__this, float x, float y)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetInternalDayFromLocation (x, y);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='getInternalDayFromLocation' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("getInternalDayFromLocation", "(FF)I", "GetGetInternalDayFromLocation_FFHandler")]
		protected virtual unsafe int GetInternalDayFromLocation (float x, float y)
		{
			const string __id = "getInternalDayFromLocation.(FF)I";
			try {
				// Marshals x and y exactly as the public variant does. The only difference between
				// the two is the Java method name in the ID.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (x);
				__args [1] = new JniArgumentValue (y);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_initView;
#pragma warning disable 0169
		static Delegate GetInitViewHandler ()
		{
			if (cb_initView == null)
				cb_initView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InitView);
			return cb_initView;
		}

		/// <summary>
		/// Java's initView call reaches a managed override here with no arguments to convert.
		/// </summary>
		static void n_InitView (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InitView ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='initView' and count(parameter)=0]"
		[Register ("initView", "()V", "GetInitViewHandler")]
		protected virtual unsafe void InitView ()
		{
			// Calls the Java initView. As with the other wrappers, the call is non-virtual when
			// this is a managed subclass, so calling base from an override reaches Java.
			const string __id = "initView.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_isHighlighted_III;
#pragma warning disable 0169
		static Delegate GetIsHighlighted_IIIHandler ()
		{
			if (cb_isHighlighted_III == null)
				cb_isHighlighted_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, bool>) n_IsHighlighted_III);
			return cb_isHighlighted_III;
		}

		/// <summary>
		/// The three ints from Java are passed on as year, month and day, and the bool result goes
		/// back as the JNI return value.
		/// </summary>
		static bool n_IsHighlighted_III (IntPtr jnienv, IntPtr native__this, int year, int month, int day)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsHighlighted (year, month, day);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='isHighlighted' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("isHighlighted", "(III)Z", "GetIsHighlighted_IIIHandler")]
		protected virtual unsafe bool IsHighlighted (int year, int month, int day)
		{
			const string __id = "isHighlighted.(III)Z";
			try {
				// The argument order follows the (III) signature: year, month, day.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (year);
				__args [1] = new JniArgumentValue (month);
				__args [2] = new JniArgumentValue (day);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_restoreAccessibilityFocus_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_;
#pragma warning disable 0169
		static Delegate GetRestoreAccessibilityFocus_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_Handler ()
		{
			if (cb_restoreAccessibilityFocus_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_ == null)
				cb_restoreAccessibilityFocus_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RestoreAccessibilityFocus_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_);
			return cb_restoreAccessibilityFocus_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_;
		}

		/// <summary>
		/// The CalendarDay arrives as a borrowed reference and is wrapped without taking ownership
		/// before the managed method is called.
		/// </summary>
		static bool n_RestoreAccessibilityFocus_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_day)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay day = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay> (native_day, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RestoreAccessibilityFocus (day);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='restoreAccessibilityFocus' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.date.MonthAdapter.CalendarDay']]"
		[Register ("restoreAccessibilityFocus", "(Lcom/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay;)Z", "GetRestoreAccessibilityFocus_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_Handler")]
		public virtual unsafe bool RestoreAccessibilityFocus (global::Calrario.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay day)
		{
			const string __id = "restoreAccessibilityFocus.(Lcom/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null day is sent to Java as a zero handle. The finally block keeps the day
				// wrapper alive for the duration of the call.
				__args [0] = new JniArgumentValue ((day == null) ? IntPtr.Zero : ((global::Java.Lang.Object) day).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (day);
			}
		}

		static Delegate cb_setMonthParams_IIII;
#pragma warning disable 0169
		static Delegate GetSetMonthParams_IIIIHandler ()
		{
			if (cb_setMonthParams_IIII == null)
				cb_setMonthParams_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_SetMonthParams_IIII);
			return cb_setMonthParams_IIII;
		}

		/// <summary>
		/// Forwards the four ints in the order Java sends them: selectedDay, year, month,
		/// weekStart.
		/// </summary>
		static void n_SetMonthParams_IIII (IntPtr jnienv, IntPtr native__this, int selectedDay, int year, int month, int weekStart)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMonthParams (selectedDay, year, month, weekStart);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='setMonthParams' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("setMonthParams", "(IIII)V", "GetSetMonthParams_IIIIHandler")]
		public virtual unsafe void SetMonthParams (int selectedDay, int year, int month, int weekStart)
		{
			const string __id = "setMonthParams.(IIII)V";
			try {
				// The argument order is selectedDay, year, month, weekStart, matching (IIII). All
				// four are ints, so a swapped pair would not be caught at compile time.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (selectedDay);
				__args [1] = new JniArgumentValue (year);
				__args [2] = new JniArgumentValue (month);
				__args [3] = new JniArgumentValue (weekStart);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_setOnDayClickListener_Lcom_calrario_materialdatetimepicker_date_MonthView_OnDayClickListener_;
#pragma warning disable 0169
		static Delegate GetSetOnDayClickListener_Lcom_calrario_materialdatetimepicker_date_MonthView_OnDayClickListener_Handler ()
		{
			if (cb_setOnDayClickListener_Lcom_calrario_materialdatetimepicker_date_MonthView_OnDayClickListener_ == null)
				cb_setOnDayClickListener_Lcom_calrario_materialdatetimepicker_date_MonthView_OnDayClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnDayClickListener_Lcom_calrario_materialdatetimepicker_date_MonthView_OnDayClickListener_);
			return cb_setOnDayClickListener_Lcom_calrario_materialdatetimepicker_date_MonthView_OnDayClickListener_;
		}

		/// <summary>
		/// The listener handle is wrapped as IOnDayClickListener. A Java object with no managed
		/// wrapper is then represented by IOnDayClickListenerInvoker, named in the interface's
		/// Register attribute.
		/// </summary>
		static void n_SetOnDayClickListener_Lcom_calrario_materialdatetimepicker_date_MonthView_OnDayClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrario.MaterialDateTimePicker.Date.MonthView.IOnDayClickListener listener = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView.IOnDayClickListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnDayClickListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='setOnDayClickListener' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.date.MonthView.OnDayClickListener']]"
		[Register ("setOnDayClickListener", "(Lcom/calrario/materialdatetimepicker/date/MonthView$OnDayClickListener;)V", "GetSetOnDayClickListener_Lcom_calrario_materialdatetimepicker_date_MonthView_OnDayClickListener_Handler")]
		public virtual unsafe void SetOnDayClickListener (global::Calrario.MaterialDateTimePicker.Date.MonthView.IOnDayClickListener listener)
		{
			const string __id = "setOnDayClickListener.(Lcom/calrario/materialdatetimepicker/date/MonthView$OnDayClickListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as a zero handle. The DayClick remove accessor relies on
				// this to detach its implementor.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		static Delegate cb_setSelectedDay_I;
#pragma warning disable 0169
		static Delegate GetSetSelectedDay_IHandler ()
		{
			if (cb_setSelectedDay_I == null)
				cb_setSelectedDay_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSelectedDay_I);
			return cb_setSelectedDay_I;
		}

		/// <summary>
		/// Java's setSelectedDay reaches a managed override with the day passed as a plain int.
		/// </summary>
		static void n_SetSelectedDay_I (IntPtr jnienv, IntPtr native__this, int day)
		{
			global::Calrario.MaterialDateTimePicker.Date.MonthView __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSelectedDay (day);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='setSelectedDay' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setSelectedDay", "(I)V", "GetSetSelectedDay_IHandler")]
		public virtual unsafe void SetSelectedDay (int day)
		{
			const string __id = "setSelectedDay.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The single int is sent as given. No range check is made on the managed side.
				__args [0] = new JniArgumentValue (day);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='DAY_HIGHLIGHT_CIRCLE_MARGIN']"
		[Register ("DAY_HIGHLIGHT_CIRCLE_MARGIN")]
		protected static int DayHighlightCircleMargin {
			// Reads and writes the Java static field on each access, with no caching. A write
			// therefore changes the value seen by every MonthView, including instances that
			// already exist.
			get {
				return _members.StaticFields.GetInt32Value ("DAY_HIGHLIGHT_CIRCLE_MARGIN.I");
			}
			set {
				_members.StaticFields.SetValue ("DAY_HIGHLIGHT_CIRCLE_MARGIN.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='DAY_HIGHLIGHT_CIRCLE_SIZE']"
		[Register ("DAY_HIGHLIGHT_CIRCLE_SIZE")]
		protected static int DayHighlightCircleSize {
			// Same static-field pattern. The .I suffix in the ID is the JNI type code for int, and
			// it must match the Java field's declared type or the field lookup fails.
			get {
				return _members.StaticFields.GetInt32Value ("DAY_HIGHLIGHT_CIRCLE_SIZE.I");
			}
			set {
				_members.StaticFields.SetValue ("DAY_HIGHLIGHT_CIRCLE_SIZE.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='DAY_SELECTED_CIRCLE_SIZE']"
		[Register ("DAY_SELECTED_CIRCLE_SIZE")]
		protected static int DaySelectedCircleSize {
			get {
				return _members.StaticFields.GetInt32Value ("DAY_SELECTED_CIRCLE_SIZE.I");
			}
			set {
				_members.StaticFields.SetValue ("DAY_SELECTED_CIRCLE_SIZE.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='DAY_SEPARATOR_WIDTH']"
		[Register ("DAY_SEPARATOR_WIDTH")]
		protected static int DaySeparatorWidth {
			// Static int field accessed directly through JNI. Reading it twice costs two JNI
			// calls.
			get {
				return _members.StaticFields.GetInt32Value ("DAY_SEPARATOR_WIDTH.I");
			}
			set {
				_members.StaticFields.SetValue ("DAY_SEPARATOR_WIDTH.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='DEFAULT_HEIGHT']"
		[Register ("DEFAULT_HEIGHT")]
		protected static int DefaultHeight {
			// Static int field. Setting it affects later reads by all instances, not only this
			// one.
			get {
				return _members.StaticFields.GetInt32Value ("DEFAULT_HEIGHT.I");
			}
			set {
				_members.StaticFields.SetValue ("DEFAULT_HEIGHT.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='MINI_DAY_NUMBER_TEXT_SIZE']"
		[Register ("MINI_DAY_NUMBER_TEXT_SIZE")]
		protected static int MiniDayNumberTextSize {
			get {
				return _members.StaticFields.GetInt32Value ("MINI_DAY_NUMBER_TEXT_SIZE.I");
			}
			set {
				_members.StaticFields.SetValue ("MINI_DAY_NUMBER_TEXT_SIZE.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='MONTH_DAY_LABEL_TEXT_SIZE']"
		[Register ("MONTH_DAY_LABEL_TEXT_SIZE")]
		protected static int MonthDayLabelTextSize {
			get {
				return _members.StaticFields.GetInt32Value ("MONTH_DAY_LABEL_TEXT_SIZE.I");
			}
			set {
				_members.StaticFields.SetValue ("MONTH_DAY_LABEL_TEXT_SIZE.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='MONTH_HEADER_SIZE_V2']"
		[Register ("MONTH_HEADER_SIZE_V2")]
		protected static int MonthHeaderSizeV2 {
			// MonthHeaderSizeV2 is the Java static field. The MonthHeaderSize property above is a
			// separate overridable instance getter.
			get {
				return _members.StaticFields.GetInt32Value ("MONTH_HEADER_SIZE_V2.I");
			}
			set {
				_members.StaticFields.SetValue ("MONTH_HEADER_SIZE_V2.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='MONTH_LABEL_TEXT_SIZE']"
		[Register ("MONTH_LABEL_TEXT_SIZE")]
		protected static int MonthLabelTextSize {
			get {
				return _members.StaticFields.GetInt32Value ("MONTH_LABEL_TEXT_SIZE.I");
			}
			set {
				_members.StaticFields.SetValue ("MONTH_LABEL_TEXT_SIZE.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mController']"
		[Register ("mController")]
		protected Calrario.MaterialDateTimePicker.Date.IDatePickerController MController {
			// The Java field holds the controller reference. The getter returns a wrapper for it,
			// or null when the field is unset.
			get {
				const string __id = "mController.Lcom/calrario/materialdatetimepicker/date/DatePickerController;";

				// GetObjectValue returns a new local reference. Passing it to GetObject with
				// TransferLocalRef makes the wrapper responsible for deleting it.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.IDatePickerController> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mController.Lcom/calrario/materialdatetimepicker/date/DatePickerController;";

				// ToLocalJniHandle creates a local reference that lives only for this call, or
				// zero for null. Deleting it in finally stops repeated writes from filling the JNI
				// local reference table, while Java keeps its own reference to the stored object.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mDayLabelCalendar']"
		[Register ("mDayLabelCalendar")]
		protected Java.Util.Calendar MDayLabelCalendar {
			// Calendar-typed field read and written with the same local-reference handling as
			// MController.
			get {
				const string __id = "mDayLabelCalendar.Ljava/util/Calendar;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Java.Util.Calendar> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mDayLabelCalendar.Ljava/util/Calendar;";

				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mDayTextColor']"
		[Register ("mDayTextColor")]
		protected int MDayTextColor {
			// Int fields are read and written straight through JNI with no managed copy. A value
			// that Java code changes is seen on the next read.
			get {
				const string __id = "mDayTextColor.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mDayTextColor.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mDisabledDayTextColor']"
		[Register ("mDisabledDayTextColor")]
		protected int MDisabledDayTextColor {
			get {
				const string __id = "mDisabledDayTextColor.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mDisabledDayTextColor.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mEdgePadding']"
		[Register ("mEdgePadding")]
		protected int MEdgePadding {
			get {
				const string __id = "mEdgePadding.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mEdgePadding.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mHasToday']"
		[Register ("mHasToday")]
		protected bool MHasToday {
			// .Z is the JNI type code for boolean, so the value is read and written as a Java
			// boolean.
			get {
				const string __id = "mHasToday.Z";

				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "mHasToday.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mHighlightedDayTextColor']"
		[Register ("mHighlightedDayTextColor")]
		protected int MHighlightedDayTextColor {
			get {
				const string __id = "mHighlightedDayTextColor.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mHighlightedDayTextColor.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mMonth']"
		[Register ("mMonth")]
		protected int MMonth {
			// Direct field access that bypasses the overridable Month getter.
			get {
				const string __id = "mMonth.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mMonth.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mMonthDayLabelPaint']"
		[Register ("mMonthDayLabelPaint")]
		protected Android.Graphics.Paint MMonthDayLabelPaint {
			// Returns a wrapper for the Paint currently stored in the Java field. Changing that
			// Paint changes the object Java holds, while assigning the property replaces the
			// field.
			get {
				const string __id = "mMonthDayLabelPaint.Landroid/graphics/Paint;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Android.Graphics.Paint> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mMonthDayLabelPaint.Landroid/graphics/Paint;";

				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mMonthDayTextColor']"
		[Register ("mMonthDayTextColor")]
		protected int MMonthDayTextColor {
			get {
				const string __id = "mMonthDayTextColor.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mMonthDayTextColor.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mMonthNumPaint']"
		[Register ("mMonthNumPaint")]
		protected Android.Graphics.Paint MMonthNumPaint {
			// Paint field using the same reference handling as the other object fields: the getter
			// takes over a local reference and the setter frees its temporary one.
			get {
				const string __id = "mMonthNumPaint.Landroid/graphics/Paint;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Android.Graphics.Paint> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mMonthNumPaint.Landroid/graphics/Paint;";

				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mMonthTitleColor']"
		[Register ("mMonthTitleColor")]
		protected int MMonthTitleColor {
			get {
				const string __id = "mMonthTitleColor.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mMonthTitleColor.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mMonthTitlePaint']"
		[Register ("mMonthTitlePaint")]
		protected Android.Graphics.Paint MMonthTitlePaint {
			get {
				const string __id = "mMonthTitlePaint.Landroid/graphics/Paint;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Android.Graphics.Paint> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mMonthTitlePaint.Landroid/graphics/Paint;";

				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mNumCells']"
		[Register ("mNumCells")]
		protected int MNumCells {
			// Plain int field written straight through. Nothing on the managed side keeps it
			// consistent with MNumDays or MNumRows.
			get {
				const string __id = "mNumCells.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mNumCells.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mNumDays']"
		[Register ("mNumDays")]
		protected int MNumDays {
			get {
				const string __id = "mNumDays.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mNumDays.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mNumRows']"
		[Register ("mNumRows")]
		protected int MNumRows {
			// Int field read fresh from Java on each access, like the other instance int fields.
			get {
				const string __id = "mNumRows.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mNumRows.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mOnDayClickListener']"
		[Register ("mOnDayClickListener")]
		protected Calrario.MaterialDateTimePicker.Date.MonthView.IOnDayClickListener MOnDayClickListener {
			// Writing this property sets the Java field directly without calling
			// SetOnDayClickListener. Any logic in that Java setter is skipped, and the DayClick
			// event's weak reference is not updated.
			get {
				const string __id = "mOnDayClickListener.Lcom/calrario/materialdatetimepicker/date/MonthView$OnDayClickListener;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView.IOnDayClickListener> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mOnDayClickListener.Lcom/calrario/materialdatetimepicker/date/MonthView$OnDayClickListener;";

				// A null value becomes a zero handle, which clears the Java field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mRowHeight']"
		[Register ("mRowHeight")]
		protected int MRowHeight {
			// Int field accessed directly. Code that needs the value as overridden by a subclass
			// must use a getter instead.
			get {
				const string __id = "mRowHeight.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mRowHeight.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mSelectedCirclePaint']"
		[Register ("mSelectedCirclePaint")]
		protected Android.Graphics.Paint MSelectedCirclePaint {
			// Paint field handled with the same local-reference ownership rules as the other
			// object fields.
			get {
				const string __id = "mSelectedCirclePaint.Landroid/graphics/Paint;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Android.Graphics.Paint> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mSelectedCirclePaint.Landroid/graphics/Paint;";

				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mSelectedDay']"
		[Register ("mSelectedDay")]
		protected int MSelectedDay {
			// Direct field access. SetSelectedDay above goes through the overridable Java method
			// instead.
			get {
				const string __id = "mSelectedDay.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mSelectedDay.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mSelectedDayTextColor']"
		[Register ("mSelectedDayTextColor")]
		protected int MSelectedDayTextColor {
			get {
				const string __id = "mSelectedDayTextColor.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mSelectedDayTextColor.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mToday']"
		[Register ("mToday")]
		protected int MToday {
			get {
				const string __id = "mToday.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mToday.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mTodayNumberColor']"
		[Register ("mTodayNumberColor")]
		protected int MTodayNumberColor {
			get {
				const string __id = "mTodayNumberColor.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mTodayNumberColor.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mWeekStart']"
		[Register ("mWeekStart")]
		protected int MWeekStart {
			// Int field read and written directly, separate from the weekStart argument of
			// SetMonthParams.
			get {
				const string __id = "mWeekStart.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mWeekStart.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mWidth']"
		[Register ("mWidth")]
		protected int MWidth {
			get {
				const string __id = "mWidth.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mWidth.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/field[@name='mYear']"
		[Register ("mYear")]
		protected int MYear {
			// Direct field access that bypasses the overridable Year getter.
			get {
				const string __id = "mYear.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mYear.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Adding a handler reuses the live implementor if the weak reference still holds one.
		/// Otherwise it creates one with __CreateIOnDayClickListenerImplementor, installs it with
		/// SetOnDayClickListener, and only then attaches the handler. The Java view therefore sees
		/// one listener however many handlers are attached.
		/// </summary>
		public event EventHandler<DayClickEventArgs> DayClick {
			add {
				EventHelper.AddEventHandler<IOnDayClickListener, IOnDayClickListenerImplementor> (
						ref weak_implementor_SetOnDayClickListener,
						__CreateIOnDayClickListenerImplementor,
						SetOnDayClickListener,
						__h => __h.Handler += value
					);
			}
			// Removing a handler detaches it, and once __IsEmpty reports none left, calls
			// SetOnDayClickListener(null) and clears the weak reference so the next add starts
			// over. If the implementor has already been collected, removal does nothing.
			remove {
				EventHelper.RemoveEventHandler<IOnDayClickListener, IOnDayClickListenerImplementor> (
						ref weak_implementor_SetOnDayClickListener,
						IOnDayClickListenerImplementor.__IsEmpty,
						__v => SetOnDayClickListener (null),
						__h => __h.Handler -= value
					);
			}
		}

		/// <summary>
		/// Passes this view in as the sender of every DayClick event.
		/// </summary>
		IOnDayClickListenerImplementor __CreateIOnDayClickListenerImplementor ()
		{
			return new IOnDayClickListenerImplementor (this);
		}

		/// <summary>
		/// Wraps a Java object that implements the listener interface but was not created from
		/// managed code, so managed callers can invoke onDayClick on it.
		/// </summary>
		[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/date/MonthView$OnDayClickListener", DoNotGenerateAcw=true)]
		internal class IOnDayClickListenerInvoker : global::Java.Lang.Object, IOnDayClickListener {
			/// <summary>
			/// Separate lookup table for the interface type, used by java_class_ref in Validate.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/materialdatetimepicker/date/MonthView$OnDayClickListener", typeof (IOnDayClickListenerInvoker));
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// Unlike the outer class, the threshold class here is the concrete class of the
			/// wrapped instance, captured in the constructor.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			/// <summary>
			/// Returns an existing managed wrapper for the handle, or creates one, with transfer
			/// deciding who owns the reference.
			/// </summary>
			public static IOnDayClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnDayClickListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle whose Java object does not implement
			/// the interface is rejected with InvalidCastException before any wrapper state exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.calrario.materialdatetimepicker.date.MonthView.OnDayClickListener"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference once. Setting it to zero lets a second Dispose skip
			/// the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference, which is promoted to a global one so it
			/// stays valid across calls and threads. The local one is then released.
			/// </summary>
			public IOnDayClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onDayClick_Lcom_calrario_materialdatetimepicker_date_MonthView_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the cached callback delegate once. The interface's Register attribute names
			/// this method together with the invoker type.
			/// </summary>
			static Delegate GetOnDayClick_Lcom_calrario_materialdatetimepicker_date_MonthView_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_Handler ()
			{
				if (cb_onDayClick_Lcom_calrario_materialdatetimepicker_date_MonthView_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_ == null)
					cb_onDayClick_Lcom_calrario_materialdatetimepicker_date_MonthView_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDayClick_Lcom_calrario_materialdatetimepicker_date_MonthView_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_);
				return cb_onDayClick_Lcom_calrario_materialdatetimepicker_date_MonthView_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_;
			}

			/// <summary>
			/// Java calls this when a managed class implements onDayClick. The listener, view and
			/// day are all wrapped as borrowed references before the managed OnDayClick runs.
			/// </summary>
			static void n_OnDayClick_Lcom_calrario_materialdatetimepicker_date_MonthView_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_day)
			{
				global::Calrario.MaterialDateTimePicker.Date.MonthView.IOnDayClickListener __this = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView.IOnDayClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Calrario.MaterialDateTimePicker.Date.MonthView view = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthView> (native_view, JniHandleOwnership.DoNotTransfer);
				global::Calrario.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay day = global::Java.Lang.Object.GetObject<global::Calrario.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay> (native_day, JniHandleOwnership.DoNotTransfer);
				__this.OnDayClick (view, day);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cache. Zero means it has not been looked up yet, and it is resolved on the
			/// first call against the concrete class held in class_ref.
			/// </summary>
			IntPtr id_onDayClick_Lcom_calrario_materialdatetimepicker_date_MonthView_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_;
			public unsafe void OnDayClick (global::Calrario.MaterialDateTimePicker.Date.MonthView view, global::Calrario.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay day)
			{
				if (id_onDayClick_Lcom_calrario_materialdatetimepicker_date_MonthView_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_ == IntPtr.Zero)
					id_onDayClick_Lcom_calrario_materialdatetimepicker_date_MonthView_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_ = JNIEnv.GetMethodID (class_ref, "onDayClick", "(Lcom/calrario/materialdatetimepicker/date/MonthView;Lcom/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay;)V");
				// JValue arguments in the order view then day, each sent as zero when null.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JValue ((day == null) ? IntPtr.Zero : ((global::Java.Lang.Object) day).Handle);
				// Calls onDayClick on the wrapped Java object through the cached method ID.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onDayClick_Lcom_calrario_materialdatetimepicker_date_MonthView_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_, __args);
			}

		}

		/// <summary>
		/// Carries the view and day of one click. Both are set once in the constructor.
		/// </summary>
		public class DayClickEventArgs : global::System.EventArgs
		{

			public DayClickEventArgs (global::Calrario.MaterialDateTimePicker.Date.MonthView view, global::Calrario.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay day)
			{
				this.view = view;
				this.day = day;
			}

			global::Calrario.MaterialDateTimePicker.Date.MonthView view;

			global::Calrario.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay day;
		}

		/// <summary>
		/// Managed listener backed by a Java class under the mono/ prefix, whose onDayClick calls
		/// back into OnDayClick below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/calrario/materialdatetimepicker/date/MonthView_OnDayClickListenerImplementor")]
		internal sealed class IOnDayClickListenerImplementor : global::Java.Lang.Object, IOnDayClickListener {
			/// <summary>
			/// The MonthView passed in by __CreateIOnDayClickListenerImplementor, reported as the
			/// sender of each event.
			/// </summary>
			object sender;
			/// <summary>
			/// Multicast delegate that receives every click. The DayClick add and remove accessors
			/// combine handlers into and out of it.
			/// </summary>
			public EventHandler<DayClickEventArgs> Handler;

			public IOnDayClickListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/calrario/materialdatetimepicker/date/MonthView_OnDayClickListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// The Java object was allocated in the base constructor call. This runs its
				// no-argument constructor once the wrapper holds the handle, and the sender is
				// stored afterwards.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void OnDayClick (global::Calrario.MaterialDateTimePicker.Date.MonthView view, global::Calrario.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay day)
			{
				// Copying to a local first means a handler removed on another thread between the
				// check and the call cannot leave a null to be invoked.
				var Handler = this.Handler;
				if (Handler != null)
					Handler (this.sender, new DayClickEventArgs (view, day));
			}

			/// <summary>
			/// Tells RemoveEventHandler whether the last handler is gone, which triggers detaching
			/// the implementor from the view.
			/// </summary>
			internal static bool __IsEmpty (IOnDayClickListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/interface[@name='OnDayClickListener']"
		[Register ("com/calrario/materialdatetimepicker/date/MonthView$OnDayClickListener", "", "Calrario.MaterialDateTimePicker.Date.MonthView/IOnDayClickListenerInvoker")]
		public interface IOnDayClickListener : IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/interface[@name='OnDayClickListener']/method[@name='onDayClick' and count(parameter)=2 and parameter[1][@type='com.calrario.materialdatetimepicker.date.MonthView'] and parameter[2][@type='com.calrario.materialdatetimepicker.date.MonthAdapter.CalendarDay']]"
			[Register ("onDayClick", "(Lcom/calrario/materialdatetimepicker/date/MonthView;Lcom/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay;)V", "GetOnDayClick_Lcom_calrario_materialdatetimepicker_date_MonthView_Lcom_calrario_materialdatetimepicker_date_MonthAdapter_CalendarDay_Handler:Calrario.MaterialDateTimePicker.Date.MonthView/IOnDayClickListenerInvoker, MaterialDateTimePicker")]
			void OnDayClick (global::Calrario.MaterialDateTimePicker.Date.MonthView view, global::Calrario.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay day);

		}
	}
}
