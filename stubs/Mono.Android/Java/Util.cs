// Stand-in for Mono.Android's Java.Util calendar, locale and time zone (not served here): plain managed objects
// that are their own Java objects when handed to Java (a binding passes and gets them as peers).
using System;
using Android.Runtime;

namespace Java.Util
{
	// Java's calendar over a DateTime; months count from 0.
	[Register("java/util/Calendar", DoNotGenerateAcw = true)]
	public class Calendar : Java.Lang.Object
	{
		public const int Year = 1;
		public const int Month = 2;
		public const int DayOfMonth = 5;
		public const int HourOfDay = 11;
		public const int Minute = 12;
		public const int Second = 13;

		public static Calendar Instance => new Calendar { Time = DateTime.Now };

		public DateTime Time { get; set; }

		public long TimeInMillis
		{
			get => new DateTimeOffset(Time).ToUnixTimeMilliseconds();
			set => Time = DateTimeOffset.FromUnixTimeMilliseconds(value).LocalDateTime;
		}

		public int Get(int field)
		{
			switch (field)
			{
				case Year: return Time.Year;
				case Month: return Time.Month - 1;
				case DayOfMonth: return Time.Day;
				case HourOfDay: return Time.Hour;
				case Minute: return Time.Minute;
				case Second: return Time.Second;
				default: throw new ArgumentOutOfRangeException(nameof(field));
			}
		}

		public void Set(int year, int month, int day)
		{
			Time = new DateTime(year, month + 1, day, Time.Hour, Time.Minute, Time.Second);
		}

		public void Set(int year, int month, int day, int hourOfDay, int minute)
		{
			Time = new DateTime(year, month + 1, day, hourOfDay, minute, 0);
		}
	}

	[Register("java/util/Locale", DoNotGenerateAcw = true)]
	public class Locale : Java.Lang.Object
	{
		public Locale(string language)
		{
			Language = language;
		}

		public static Locale Default => new Locale(System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
		public string Language { get; }
	}

	[Register("java/util/TimeZone", DoNotGenerateAcw = true)]
	public class TimeZone : Java.Lang.Object
	{
		public static TimeZone Default => new TimeZone();
	}
}
