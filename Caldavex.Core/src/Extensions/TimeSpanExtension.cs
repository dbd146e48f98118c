/*
 * Formats the days, hours or minutes part of a TimeSpan as a count followed by a localized word.
 * The word's form depends on the count's last digits. Counts ending in 1 use Nominative, counts
 * ending in 2–4 use Singular, and counts ending in 5–9 or 0 use Plural, as do counts whose tens
 * digit is 1. A negative count matches no pattern and falls to Plural.
 */
using System;
using System.Text.RegularExpressions;

namespace Caldavex.Core.Extensions
{
  public static class TimeSpanExtension
  {
    public static string GetSmartDays(this TimeSpan span)
    {
      if (span.Days == 0) return string.Empty;

      // Traced through the patterns: 11 gives Plural, 21 gives Nominative, 22 gives Singular, 25
      // gives Plural and 20 falls to the last branch, Plural.
      if (Regex.IsMatch(span.Days.ToString(), @"^\d*1\d$"))
        return $"{span.Days} {Localize.GetText("Times.Day.Plural")}";
      else if (Regex.IsMatch(span.Days.ToString(), @"^\d*1$"))
        return $"{span.Days} {Localize.GetText("Times.Day.Nominative")}";
      else if (Regex.IsMatch(span.Days.ToString(), @"^\d*[2-4]$"))
        return $"{span.Days} {Localize.GetText("Times.Day.Singular")}";
      else if (Regex.IsMatch(span.Days.ToString(), @"^\d*[5-9]$"))
        return $"{span.Days} {Localize.GetText("Times.Day.Plural")}";
      else
        return $"{span.Days} {Localize.GetText("Times.Day.Plural")}";
    }

    public static string GetSmartHours(this TimeSpan span, bool hourAccuracy = false)
    {
      // Hours is 0–23 and ignores whole days. So when days remain, zero hours prints as "0" with
      // the Plural word. The "is over" text appears only when there are no days as well.
      if (span.Hours == 0 && span.Days == 0)
      {
        if (hourAccuracy)
          return Localize.GetText("Times.Hour.IsOver") ?? "";
        return string.Empty;
      }

      if (Regex.IsMatch(span.Hours.ToString(), @"^\d*1\d$"))
        return $"{span.Hours} {Localize.GetText("Times.Hour.Plural")}";
      else if (Regex.IsMatch(span.Hours.ToString(), @"^\d*1$"))
        return $"{span.Hours} {Localize.GetText("Times.Hour.Nominative")}";
      else if (Regex.IsMatch(span.Hours.ToString(), @"^\d*[2-4]$"))
        return $"{span.Hours} {Localize.GetText("Times.Hour.Singular")}";
      else if (Regex.IsMatch(span.Hours.ToString(), @"^\d*[5-9]$"))
        return $"{span.Hours} {Localize.GetText("Times.Hour.Plural")}";
      else
        return $"{span.Hours} {Localize.GetText("Times.Hour.Plural")}";
    }

    public static string GetSmartMinutes(this TimeSpan span)
    {
      // Seconds are ignored, so a span of 45 seconds already reads as over. The ?? guards against
      // a missing localized text.
      if (span.Minutes == 0 && span.Hours == 0 && span.Days == 0)
      {
        return Localize.GetText("Times.Minute.IsOver") ?? "";
      }

      if (Regex.IsMatch(span.Minutes.ToString(), @"^\d*1\d$"))
        return $"{span.Minutes} {Localize.GetText("Times.Minute.Plural")}";
      else if (Regex.IsMatch(span.Minutes.ToString(), @"^\d*1$"))
        return $"{span.Minutes} {Localize.GetText("Times.Minute.Nominative")}";
      else if (Regex.IsMatch(span.Minutes.ToString(), @"^\d*[2-4]$"))
        return $"{span.Minutes} {Localize.GetText("Times.Minute.Singular")}";
      else if (Regex.IsMatch(span.Minutes.ToString(), @"^\d*[5-9]$"))
        return $"{span.Minutes} {Localize.GetText("Times.Minute.Plural")}";
      else
        return $"{span.Minutes} {Localize.GetText("Times.Minute.Plural")}";
    }
  }
}
