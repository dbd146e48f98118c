/*
 * Maps Java class names in three packages to managed types for the Android binding runtime.
 * RegisterPackages gives TypeManager three package prefixes and, in the same order, three
 * converters. When the runtime needs the managed type for a Java class in one of those packages,
 * it calls the matching converter. Each converter builds its mapping table on its first call and
 * keeps it in a static field. It then passes the table and the class name to Lookup, which
 * resolves the mapped managed name through TypeManager and Type.GetType.
 */
using System;

namespace Java.Interop {
	internal class __TypeRegistrations {
		/// <summary>
		/// Stays null until the first lookup in its package fills it; each entry reads
		/// "javaName:ManagedName".
		/// </summary>
		static string[] package_com_calrario_materialdatetimepicker_mappings = null;
		static string[] package_com_calrario_materialdatetimepicker_date_mappings = null;
		static string[] package_com_calrario_materialdatetimepicker_time_mappings = null;

		/// <summary>
		/// The package array and the converter array are matched by position, so the third package
		/// string is served by the third converter; reordering one without the other would send
		/// lookups to the wrong table.
		/// </summary>
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new[]{"com/calrario/materialdatetimepicker", "com/calrario/materialdatetimepicker/date", "com/calrario/materialdatetimepicker/time"},
					new Converter <string, Type> [] {new Converter<string, Type> (lookup_com_calrario_materialdatetimepicker_package), new Converter<string, Type> (lookup_com_calrario_materialdatetimepicker_date_package), new Converter<string, Type> (lookup_com_calrario_materialdatetimepicker_time_package), }
			);
		}

		/// <summary>
		/// Returns null in two cases: when TypeManager finds no entry for javaType, and when
		/// Type.GetType cannot load the mapped name, since this overload returns null rather than
		/// throwing.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			string typeName = TypeManager.LookupTypeMapping (mappings, javaType);
			// For an unmapped class name, return here instead of passing null to Type.GetType,
			// which throws ArgumentNullException on a null name.
			if (typeName == null)
				return null;
			return Type.GetType (typeName);
		}

		static Type lookup_com_calrario_materialdatetimepicker_package (string klass)
		{
			// The table is built only on the first call; later calls reuse the cached array.
			if (package_com_calrario_materialdatetimepicker_mappings == null) {
				// Each entry pairs a slash-separated Java name with a dotted managed name, so
				// com/calrario/materialdatetimepicker/Utils maps to
				// Calrario.MaterialDateTimePicker.Utils.
				package_com_calrario_materialdatetimepicker_mappings = new string[]{"com/calrario/materialdatetimepicker/AccessibleLinearLayout:Calrario.MaterialDateTimePicker.AccessibleLinearLayout", "com/calrario/materialdatetimepicker/AccessibleTextView:Calrario.MaterialDateTimePicker.AccessibleTextView", "com/calrario/materialdatetimepicker/BuildConfig:Calrario.MaterialDateTimePicker.BuildConfig", "com/calrario/materialdatetimepicker/GravitySnapHelper:Calrario.MaterialDateTimePicker.GravitySnapHelper", "com/calrario/materialdatetimepicker/HapticFeedbackController:Calrario.MaterialDateTimePicker.HapticFeedbackController", "com/calrario/materialdatetimepicker/Utils:Calrario.MaterialDateTimePicker.Utils", "com/calrario/materialdatetimepicker/VerticalTextView:Calrario.MaterialDateTimePicker.VerticalTextView"};
			}
			return Lookup (package_com_calrario_materialdatetimepicker_mappings, klass);
		}

		static Type lookup_com_calrario_materialdatetimepicker_date_package (string klass)
		{
			if (package_com_calrario_materialdatetimepicker_date_mappings == null) {
				// Java nested classes use $ in the key, as in DatePickerDialog$Version, while the
				// managed side of these entries joins the outer and nested names with a slash.
				package_com_calrario_materialdatetimepicker_date_mappings = new string[]{"com/calrario/materialdatetimepicker/date/AccessibleDateAnimator:Calrario.MaterialDateTimePicker.Date.AccessibleDateAnimator", "com/calrario/materialdatetimepicker/date/DatePickerDialog:Calrario.MaterialDateTimePicker.Date.DatePickerDialog", "com/calrario/materialdatetimepicker/date/DatePickerDialog$ScrollOrientation:Calrario.MaterialDateTimePicker.Date.DatePickerDialog/ScrollOrientation", "com/calrario/materialdatetimepicker/date/DatePickerDialog$Version:Calrario.MaterialDateTimePicker.Date.DatePickerDialog/Version", "com/calrario/materialdatetimepicker/date/DayPickerGroup:Calrario.MaterialDateTimePicker.Date.DayPickerGroup", "com/calrario/materialdatetimepicker/date/DayPickerView:Calrario.MaterialDateTimePicker.Date.DayPickerView", "com/calrario/materialdatetimepicker/date/MonthAdapter:Calrario.MaterialDateTimePicker.Date.MonthAdapter", "com/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay:Calrario.MaterialDateTimePicker.Date.MonthAdapter/CalendarDay", "com/calrario/materialdatetimepicker/date/MonthAdapter$MonthViewHolder:Calrario.MaterialDateTimePicker.Date.MonthAdapter/MonthViewHolder", "com/calrario/materialdatetimepicker/date/MonthView:Calrario.MaterialDateTimePicker.Date.MonthView", "com/calrario/materialdatetimepicker/date/SimpleDayPickerView:Calrario.MaterialDateTimePicker.Date.SimpleDayPickerView", "com/calrario/materialdatetimepicker/date/SimpleMonthAdapter:Calrario.MaterialDateTimePicker.Date.SimpleMonthAdapter", "com/calrario/materialdatetimepicker/date/SimpleMonthView:Calrario.MaterialDateTimePicker.Date.SimpleMonthView", "com/calrario/materialdatetimepicker/date/TextViewWithCircularIndicator:Calrario.MaterialDateTimePicker.Date.TextViewWithCircularIndicator", "com/calrario/materialdatetimepicker/date/YearPickerView:Calrario.MaterialDateTimePicker.Date.YearPickerView"};
			}
			return Lookup (package_com_calrario_materialdatetimepicker_date_mappings, klass);
		}

		static Type lookup_com_calrario_materialdatetimepicker_time_package (string klass)
		{
			if (package_com_calrario_materialdatetimepicker_time_mappings == null) {
				// A key and its value need not share a simple name: TimePickerDialog$Version maps
				// to a managed type named AppVersion, so managed names come from this table and
				// are not derived from the Java name.
				package_com_calrario_materialdatetimepicker_time_mappings = new string[]{"com/calrario/materialdatetimepicker/time/AmPmCirclesView:Calrario.MaterialDateTimePicker.Time.AmPmCirclesView", "com/calrario/materialdatetimepicker/time/CircleView:Calrario.MaterialDateTimePicker.Time.CircleView", "com/calrario/materialdatetimepicker/time/RadialPickerLayout:Calrario.MaterialDateTimePicker.Time.RadialPickerLayout", "com/calrario/materialdatetimepicker/time/RadialSelectorView:Calrario.MaterialDateTimePicker.Time.RadialSelectorView", "com/calrario/materialdatetimepicker/time/RadialTextsView:Calrario.MaterialDateTimePicker.Time.RadialTextsView", "com/calrario/materialdatetimepicker/time/TimePickerDialog:Calrario.MaterialDateTimePicker.Time.TimePickerDialog", "com/calrario/materialdatetimepicker/time/TimePickerDialog$Version:Calrario.MaterialDateTimePicker.Time.TimePickerDialog/AppVersion", "com/calrario/materialdatetimepicker/time/Timepoint:Calrario.MaterialDateTimePicker.Time.Timepoint", "com/calrario/materialdatetimepicker/time/Timepoint$TYPE:Calrario.MaterialDateTimePicker.Time.Timepoint/TYPE"};
			}
			// Resolution works the same way as in the other two packages, using this package's
			// cached table.
			return Lookup (package_com_calrario_materialdatetimepicker_time_mappings, klass);
		}
	}
}
