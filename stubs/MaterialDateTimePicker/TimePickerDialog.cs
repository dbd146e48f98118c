// Stand-in for the picker library's TimePickerDialog and Timepoint (not served here): keeps the listener, the time and its range, and gives the listener a picked time in range.
using System;
using System.Globalization;
using Android.Runtime;

namespace Com.Calrario.MaterialDateTimePicker.Time
{
	[Register("com/calrario/materialdatetimepicker/time/Timepoint")]
	internal sealed class Timepoint
	{
		private readonly int hour, minute, second;

		public Timepoint(int hour) : this(hour, 0, 0)
		{
		}

		public Timepoint(int hour, int minute) : this(hour, minute, 0)
		{
		}

		public Timepoint(int hour, int minute, int second)
		{
			this.hour = hour % 24;
			this.minute = minute % 60;
			this.second = second % 60;
		}

		public Timepoint(Timepoint time) : this(time.hour, time.minute, time.second)
		{
		}

		public int getHour() => hour;
		public int getMinute() => minute;
		public int getSecond() => second;
		public int compareTo(Timepoint t) => (hour * 60 + minute) * 60 + second - ((t.hour * 60 + t.minute) * 60 + t.second);
		public override string ToString() => second == 0 ? $"{hour:00}:{minute:00}" : $"{hour:00}:{minute:00}:{second:00}";
	}

	[Register("com/calrario/materialdatetimepicker/time/TimePickerDialog")]
	internal sealed class TimePickerDialog : PickerFragment
	{
		private static readonly string[] formats = { "h\\:mm", "hh\\:mm", "h\\:mm\\:ss", "hh\\:mm\\:ss" };
		private object onTimeSetListener;
		private Timepoint selected = new Timepoint(0), minTime, maxTime;
		private bool mode24;

		public static TimePickerDialog newInstance(object callback, bool is24HourMode) => newInstance(callback, DateTime.Now.Hour, DateTime.Now.Minute, is24HourMode);
		public static TimePickerDialog newInstance(object callback, int hourOfDay, int minute, bool is24HourMode) => newInstance(callback, hourOfDay, minute, 0, is24HourMode);

		public static TimePickerDialog newInstance(object callback, int hourOfDay, int minute, int second, bool is24HourMode)
		{
			var dialog = new TimePickerDialog();
			dialog.initialize(callback, hourOfDay, minute, second, is24HourMode);
			return dialog;
		}

		public void initialize(object callback, int hourOfDay, int minute, int second, bool is24HourMode)
		{
			onTimeSetListener = callback;
			selected = new Timepoint(hourOfDay, minute, second);
			mode24 = is24HourMode;
		}

		public bool is24HourMode() => mode24;
		public void setOnTimeSetListener(object callback) => onTimeSetListener = callback;
		public void setMinTime(Timepoint minTime) => this.minTime = minTime;
		public void setMinTime(int hour, int minute, int second) => minTime = new Timepoint(hour, minute, second);
		public void setMaxTime(Timepoint maxTime) => this.maxTime = maxTime;
		public void setMaxTime(int hour, int minute, int second) => maxTime = new Timepoint(hour, minute, second);
		public bool isOutOfRange(Timepoint current) => minTime?.compareTo(current) > 0 || maxTime?.compareTo(current) < 0;

		public void notifyOnDateListener()
		{
			if (onTimeSetListener != null)
				JavaVM.Call(onTimeSetListener, "onTimeSet.(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog;III)V", this, selected.getHour(), selected.getMinute(), selected.getSecond());
		}

		internal override string Message => $"Pick a time{Range(minTime?.ToString(), maxTime?.ToString())}, now {Shown}";
		internal override string Shown => selected.ToString();

		internal override bool Pick(string text)
		{
			if (!TimeSpan.TryParseExact(text?.Trim(), formats, CultureInfo.InvariantCulture, out var time) || time.Days > 0)
				return false;
			var picked = new Timepoint(time.Hours, time.Minutes, time.Seconds);
			if (isOutOfRange(picked))
				return false;
			selected = picked;
			notifyOnDateListener();
			return true;
		}
	}
}
