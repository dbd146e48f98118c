using System;

namespace Calrario.MaterialDateTimePicker.Time {
	public partial class TimePickerDialog {

		public class TimeSetEventArgs : global::System.EventArgs {

			TimePickerDialog view;
			int hourOfDay;
			int minute;
			int second;

			/// <summary>
			/// Carries the dialog and the hour, minute and second passed to OnTimeSet.
			/// </summary>
			public TimeSetEventArgs (TimePickerDialog view, int hourOfDay, int minute, int second)
			{
				this.view = view;
				this.hourOfDay = hourOfDay;
				this.minute = minute;
				this.second = second;
			}
		}
	}
}
