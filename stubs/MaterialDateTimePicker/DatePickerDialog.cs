// Stand-in for the picker library's DatePickerDialog (not served here): keeps the listener, the date and its range, and gives the listener a picked date in range (month from 0).
using System;
using System.Globalization;
using Android.Runtime;
using Calendar = Java.Util.Calendar;

namespace Com.Calrario.MaterialDateTimePicker.Date
{
	[Register("com/calrario/materialdatetimepicker/date/DatePickerDialog")]
	internal sealed class DatePickerDialog : PickerFragment
	{
		private object onDateSetListener;
		private DateTime selected = DateTime.Today;
		private Calendar minDate, maxDate;

		public static DatePickerDialog newInstance(object callBack) => newInstance(callBack, Calendar.Instance);

		public static DatePickerDialog newInstance(object callBack, Calendar initialSelection) =>
			newInstance(callBack, initialSelection.Get(Calendar.Year), initialSelection.Get(Calendar.Month), initialSelection.Get(Calendar.DayOfMonth));

		public static DatePickerDialog newInstance(object callBack, int year, int monthOfYear, int dayOfMonth)
		{
			var dialog = new DatePickerDialog();
			dialog.initialize(callBack, year, monthOfYear, dayOfMonth);
			return dialog;
		}

		public void initialize(object callBack, int year, int monthOfYear, int dayOfMonth)
		{
			onDateSetListener = callBack;
			selected = new DateTime(year, monthOfYear + 1, dayOfMonth);
		}

		public object getOnDateSetListener() => onDateSetListener;
		public void setOnDateSetListener(object listener) => onDateSetListener = listener;
		public Calendar getMinDate() => minDate;
		public void setMinDate(Calendar calendar) => minDate = calendar;
		public Calendar getMaxDate() => maxDate;
		public void setMaxDate(Calendar calendar) => maxDate = calendar;

		public bool isOutOfRange(int year, int month, int day)
		{
			var date = new DateTime(year, month + 1, day);
			return minDate != null && date < minDate.Time.Date || maxDate != null && date > maxDate.Time.Date;
		}

		public void notifyOnDateListener()
		{
			if (onDateSetListener != null)
				JavaVM.Call(onDateSetListener, "onDateSet.(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog;III)V", this, selected.Year, selected.Month - 1, selected.Day);
		}

		internal override string Message => $"Pick a date{Range(Text(minDate?.Time), Text(maxDate?.Time))}, now {Shown}";
		internal override string Shown => Text(selected);

		internal override bool Pick(string text)
		{
			if (!DateTime.TryParseExact(text?.Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) || isOutOfRange(date.Year, date.Month - 1, date.Day))
				return false;
			selected = date;
			notifyOnDateListener();
			return true;
		}

		private static string Text(DateTime? date) => date?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
	}
}
