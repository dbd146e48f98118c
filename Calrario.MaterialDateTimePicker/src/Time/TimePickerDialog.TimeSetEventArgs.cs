/*
 * Nested in TimePickerDialog, an event-argument type that holds a dialog and an hour, minute and
 * second, set once by the constructor and read through get-only properties.
 */
using System;

namespace Calrario.MaterialDateTimePicker.Time {
	public partial class TimePickerDialog {

		public class TimeSetEventArgs : global::System.EventArgs {

			TimePickerDialog view;
			int hourOfDay;
			int minute;
			int second;

			public TimePickerDialog View { get { return view; } }
			public int HourOfDay { get { return hourOfDay; } }
			public int Minute { get { return minute; } }
			public int Second { get { return second; } }

			/// <summary>
			/// Carries the dialog and the hour, minute and second passed to OnTimeSet.
			/// </summary>
			public TimeSetEventArgs (TimePickerDialog view, int hourOfDay, int minute, int second)
			{
				// Values are stored as given, with no range or null checks.
				this.view = view;
				this.hourOfDay = hourOfDay;
				this.minute = minute;
				this.second = second;
			}
		}
	}
}
