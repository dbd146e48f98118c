/*
 * Binds a Java date and time picker library into .NET for Android, so managed code can call its
 * classes and implement its interfaces. MonthViewInvoker is a concrete wrapper the runtime can use
 * when a Java MonthView object reaches managed code without a managed subclass of its own. Its one
 * drawing method packs its arguments into JNI values and calls the Java method on the wrapped
 * object. The interfaces mirror Java interfaces: each Register attribute ties a member to a Java
 * method name and JNI signature, and to a connector that the runtime resolves when Java calls into
 * a managed implementation. IDateRangeLimiter and ITimepointLimiter also extend IParcelable, so
 * any implementation of them must also meet the Parcelable contract.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Calrario.MaterialDateTimePicker.Date {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']"
	[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/date/MonthView", DoNotGenerateAcw=true)]
	internal class MonthViewInvoker : global::Calrario.MaterialDateTimePicker.Date.MonthView {

		/// <summary>
		/// Wraps a Java object reference that already exists rather than creating a new Java
		/// object. The base constructor reads transfer to decide whether this wrapper takes over
		/// the given JNI reference or keeps its own, so callers must pass the ownership that
		/// matches how they obtained the handle.
		/// </summary>
		public MonthViewInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Static, so every instance shares it: it binds the Java class name to this managed type
		/// and holds the JNI method lookups that calls below make by name and signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/calrario/materialdatetimepicker/date/MonthView", typeof (MonthViewInvoker));

		/// <summary>
		/// Hands the shared member table to the interop layer, so method lookups made for this
		/// instance resolve against the Java MonthView class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base class compares an object's runtime type with this value to choose between
		/// virtual and non-virtual JNI calls. Returning the invoker type itself means calls made on
		/// an invoker use the Java object's normal virtual dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthView']/method[@name='drawMonthDay' and count(parameter)=10 and parameter[1][@type='android.graphics.Canvas'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='int']]"
		[Register ("drawMonthDay", "(Landroid/graphics/Canvas;IIIIIIIII)V", "GetDrawMonthDay_Landroid_graphics_Canvas_IIIIIIIIIHandler")]
		public unsafe override void DrawMonthDay (global::Android.Graphics.Canvas canvas, int year, int month, int day, int x, int y, int startX, int stopX, int startY, int stopY)
		{
			// The lookup key is the Java method name, a dot, and the JNI signature: one Canvas,
			// nine ints (each I) and a void return (V). It must match the Java declaration
			// exactly, or the method lookup fails when the call is made.
			const string __id = "drawMonthDay.(Landroid/graphics/Canvas;IIIIIIIII)V";
			// Ten slots, one for each parameter, allocated on the stack for the duration of this
			// call only; the pointer must not outlive the method, which is why the method is
			// unsafe.
			JniArgumentValue* __args = stackalloc JniArgumentValue [10];
			// A null canvas is passed as IntPtr.Zero, which Java receives as null; otherwise the
			// wrapper's existing JNI handle is passed.
			__args [0] = new JniArgumentValue ((canvas == null) ? IntPtr.Zero : ((global::Java.Lang.Object) canvas).Handle);
			// Slot order must follow the signature: year in slot 1, month in 2, day in 3, then x,
			// y, startX, stopX, startY and stopY in slots 4 to 9. Because all nine are ints,
			// swapping two of them still passes every type check but sends the wrong values.
			__args [1] = new JniArgumentValue (year);
			__args [2] = new JniArgumentValue (month);
			__args [3] = new JniArgumentValue (day);
			__args [4] = new JniArgumentValue (x);
			__args [5] = new JniArgumentValue (y);
			__args [6] = new JniArgumentValue (startX);
			__args [7] = new JniArgumentValue (stopX);
			__args [8] = new JniArgumentValue (startY);
			__args [9] = new JniArgumentValue (stopY);
			// Dispatches virtually, so the drawMonthDay of the Java object's concrete subclass
			// runs. The Java method is abstract, so there is no base body that a non-virtual call
			// could reach.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']"
	[Register ("com/calrario/materialdatetimepicker/date/DatePickerController", "", "Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker")]
	public interface IDatePickerController : IJavaObject, IDisposable, IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getAccentColor' and count(parameter)=0]"
		int AccentColor {
			[Register ("getAccentColor", "()I", "GetGetAccentColorHandler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getEndDate' and count(parameter)=0]"
		global::Java.Util.Calendar EndDate {
			// Returns a java.util.Calendar wrapped as Java.Util.Calendar; the L…; form in the
			// signature marks an object type rather than a primitive.
			[Register ("getEndDate", "()Ljava/util/Calendar;", "GetGetEndDateHandler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
			get;
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getFirstDayOfWeek' and count(parameter)=0]"
		int FirstDayOfWeek {
			// Bound as a plain int, not an enum, so the meaning of each value is defined on the
			// Java side.
			[Register ("getFirstDayOfWeek", "()I", "GetGetFirstDayOfWeekHandler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getScrollOrientation' and count(parameter)=0]"
		[Register ("getScrollOrientation", "()Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$ScrollOrientation;", "GetGetScrollOrientationHandler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
		global::Calrario.MaterialDateTimePicker.Date.DatePickerDialog.ScrollOrientation GetScrollOrientation ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getVersion' and count(parameter)=0]"
		[Register ("getVersion", "()Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$Version;", "GetGetVersionHandler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
		global::Calrario.MaterialDateTimePicker.Date.DatePickerDialog.Version GetVersion ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='isHighlighted' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("isHighlighted", "(III)Z", "GetIsHighlighted_IIIHandler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
		bool IsHighlighted (int year, int month, int day);

		// Metadata.xml XPath property reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='isThemeDark' and count(parameter)=0]"
		bool IsThemeDark {
			// Z in the signature denotes a Java boolean, which is marshalled to a C# bool. The
			// Java name keeps its is prefix, while the C# property drops it only in the accessor
			// mapping.
			[Register ("isThemeDark", "()Z", "GetIsThemeDarkHandler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='isOutOfRange' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("isOutOfRange", "(III)Z", "GetIsOutOfRange_IIIHandler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
		bool IsOutOfRange (int year, int month, int day);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getLocale' and count(parameter)=0]"
		global::Java.Util.Locale Locale {
			// Returns java.util.Locale wrapped as Java.Util.Locale; the Register on the getter is
			// what links this C# property to the Java method getLocale.
			[Register ("getLocale", "()Ljava/util/Locale;", "GetGetLocaleHandler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
			get;
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getMaxYear' and count(parameter)=0]"
		int MaxYear {
			// Java getMaxYear is exposed as a read-only C# property; there is no setter, because
			// the Java interface declares only the getter.
			[Register ("getMaxYear", "()I", "GetGetMaxYearHandler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getMinYear' and count(parameter)=0]"
		int MinYear {
			// Pairs with MaxYear; both are plain ints read from the Java side on each access, with
			// no caching in this interface.
			[Register ("getMinYear", "()I", "GetGetMinYearHandler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='onDayOfMonthSelected' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("onDayOfMonthSelected", "(III)V", "GetOnDayOfMonthSelected_IIIHandler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
		void OnDayOfMonthSelected (int year, int month, int day);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='onYearSelected' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onYearSelected", "(I)V", "GetOnYearSelected_IHandler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
		void OnYearSelected (int year);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='registerOnDateChangedListener' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.date.DatePickerDialog.OnDateChangedListener']]"
		[Register ("registerOnDateChangedListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener;)V", "GetRegisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_Handler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
		void RegisterOnDateChangedListener (global::Calrario.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateChangedListenerSupport listener);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getSelectedDay' and count(parameter)=0]"
		global::Calrario.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay SelectedDay {
			// The $ in the return type marks MonthAdapter.CalendarDay as a nested Java class,
			// which is bound here as the nested C# type of the same name.
			[Register ("getSelectedDay", "()Lcom/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay;", "GetGetSelectedDayHandler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
			get;
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getStartDate' and count(parameter)=0]"
		global::Java.Util.Calendar StartDate {
			// Pairs with EndDate above; both return Java Calendar objects through the same
			// object-type signature form.
			[Register ("getStartDate", "()Ljava/util/Calendar;", "GetGetStartDateHandler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
			get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='getTimeZone' and count(parameter)=0]"
		global::Java.Util.TimeZone TimeZone {
			// Returns java.util.TimeZone wrapped as Java.Util.TimeZone, exposed as a read-only
			// property.
			[Register ("getTimeZone", "()Ljava/util/TimeZone;", "GetGetTimeZoneHandler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
			get;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='tryVibrate' and count(parameter)=0]"
		[Register ("tryVibrate", "()V", "GetTryVibrateHandler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
		void TryVibrate ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerController']/method[@name='unregisterOnDateChangedListener' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.date.DatePickerDialog.OnDateChangedListener']]"
		[Register ("unregisterOnDateChangedListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener;)V", "GetUnregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_Handler:Calrario.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
		void UnregisterOnDateChangedListener (global::Calrario.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateChangedListenerSupport listener);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DateRangeLimiter']"
	[Register ("com/calrario/materialdatetimepicker/date/DateRangeLimiter", "", "Calrario.MaterialDateTimePicker.Date.IDateRangeLimiterInvoker")]
	public interface IDateRangeLimiter : global::Android.OS.IParcelable, IJavaObject, IDisposable, IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DateRangeLimiter']/method[@name='getEndDate' and count(parameter)=0]"
		global::Java.Util.Calendar EndDate {
			// Same Java name and signature as getEndDate in IDatePickerController, but the
			// connector names IDateRangeLimiterInvoker, so each interface routes Java calls
			// through its own handler.
			[Register ("getEndDate", "()Ljava/util/Calendar;", "GetGetEndDateHandler:Calrario.MaterialDateTimePicker.Date.IDateRangeLimiterInvoker, MaterialDateTimePicker")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DateRangeLimiter']/method[@name='getStartDate' and count(parameter)=0]"
		global::Java.Util.Calendar StartDate {
			// Like EndDate, it maps to the Java getter of the same name and resolves its connector
			// through IDateRangeLimiterInvoker rather than the controller's invoker.
			[Register ("getStartDate", "()Ljava/util/Calendar;", "GetGetStartDateHandler:Calrario.MaterialDateTimePicker.Date.IDateRangeLimiterInvoker, MaterialDateTimePicker")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DateRangeLimiter']/method[@name='isOutOfRange' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("isOutOfRange", "(III)Z", "GetIsOutOfRange_IIIHandler:Calrario.MaterialDateTimePicker.Date.IDateRangeLimiterInvoker, MaterialDateTimePicker")]
		bool IsOutOfRange (int year, int month, int day);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DateRangeLimiter']/method[@name='setToNearestDate' and count(parameter)=1 and parameter[1][@type='java.util.Calendar']]"
		[Register ("setToNearestDate", "(Ljava/util/Calendar;)Ljava/util/Calendar;", "GetSetToNearestDate_Ljava_util_Calendar_Handler:Calrario.MaterialDateTimePicker.Date.IDateRangeLimiterInvoker, MaterialDateTimePicker")]
		global::Java.Util.Calendar SetToNearestDate (global::Java.Util.Calendar day);
	}
}

namespace Calrario.MaterialDateTimePicker.Time {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/interface[@name='TimepointLimiter']"
	[Register ("com/calrario/materialdatetimepicker/time/TimepointLimiter", "", "Calrario.MaterialDateTimePicker.Time.ITimepointLimiterInvoker")]
	public interface ITimepointLimiter : global::Android.OS.IParcelable, IJavaObject, IDisposable, IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/interface[@name='TimepointLimiter']/method[@name='isOutOfRange' and count(parameter)=3 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint'] and parameter[2][@type='int'] and parameter[3][@type='com.calrario.materialdatetimepicker.time.Timepoint.TYPE']]"
		[Register ("isOutOfRange", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;ILcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;)Z", "GetIsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ILcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Handler:Calrario.MaterialDateTimePicker.Time.ITimepointLimiterInvoker, MaterialDateTimePicker")]
		bool IsOutOfRange (global::Calrario.MaterialDateTimePicker.Time.Timepoint point, int index, global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE resolution);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/interface[@name='TimepointLimiter']/method[@name='roundToNearest' and count(parameter)=3 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint'] and parameter[2][@type='com.calrario.materialdatetimepicker.time.Timepoint.TYPE'] and parameter[3][@type='com.calrario.materialdatetimepicker.time.Timepoint.TYPE']]"
		[Register ("roundToNearest", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;)Lcom/calrario/materialdatetimepicker/time/Timepoint;", "GetRoundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Handler:Calrario.MaterialDateTimePicker.Time.ITimepointLimiterInvoker, MaterialDateTimePicker")]
		global::Calrario.MaterialDateTimePicker.Time.Timepoint RoundToNearest (global::Calrario.MaterialDateTimePicker.Time.Timepoint time, global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE type, global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE resolution);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/interface[@name='TimepointLimiter']/method[@name='isAmDisabled' and count(parameter)=0]"
		bool IsAmDisabled {
			// Boolean getter bound from Java isAmDisabled; the connector lives on
			// ITimepointLimiterInvoker in the MaterialDateTimePicker assembly.
			[Register ("isAmDisabled", "()Z", "GetIsAmDisabledHandler:Calrario.MaterialDateTimePicker.Time.ITimepointLimiterInvoker, MaterialDateTimePicker")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/interface[@name='TimepointLimiter']/method[@name='isPmDisabled' and count(parameter)=0]"
		bool IsPmDisabled {
			// Mirrors IsAmDisabled for the afternoon half, with the same ()Z signature and the
			// same invoker type for its connector.
			[Register ("isPmDisabled", "()Z", "GetIsPmDisabledHandler:Calrario.MaterialDateTimePicker.Time.ITimepointLimiterInvoker, MaterialDateTimePicker")]
			get;
		}
	}
}
