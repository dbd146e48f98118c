/*
 * Builds localized text: date ranges, month and weekday names, noun forms chosen by a count, and
 * the removal of one HTML tag pair. Culture lookups fall back from the explicit culture to the
 * localization provider's current culture and then to the thread's current culture.
 */
using System;
using System.Globalization;
using System.Text;
using Caldavex.Core.Extensions;
using Caldavex.Core.Services;
using MvvmCross;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Helpers
{
    public static class StringsHelper
    {
        /// <summary>
        /// Example: 5 March 2023 to 10 January 2024 gives "From 5 march 2023 to 10 january 2024",
        /// in localized words. Within one year the years are left out. With only a begin date, the
        /// year is added only when it is not the current year.
        /// </summary>
        public static string ComposeDateRangeString(DateTimeOffset? beginDate, DateTimeOffset? endDate, bool skipAnyTime = false, CultureInfo? cultureInfo = null)
        {
            if (beginDate is null && endDate is null)
            {
                return skipAnyTime ? string.Empty : Localize.GetText("Time.AtAny");
            }

            // Equality compares instants, so two dates on the same day at different times are
            // treated as a range, not as one date.
            if (beginDate is not null 
                && endDate is not null 
                && beginDate == endDate)
            {
                string monthForEnd = GetStringForMonth(beginDate.Value.Month, true, cultureInfo);
                return $"{beginDate.Value.Day} {monthForEnd.ToLower()}";
            }

            StringBuilder sb = new StringBuilder();
            if (beginDate is not null)
            {
                string monthForBegin = GetStringForMonth(beginDate.Value.Month, true, cultureInfo);
                sb.Append($"{Localize.GetText("Pretexts.From").ToUpperFirstCharacter()} {beginDate.Value.Day} {monthForBegin.ToLower()}");

                if (endDate is null && beginDate.Value.Year != DateTime.Now.Year)
                {
                    sb.Append($" {beginDate.Value.Year}");
                    return sb.ToString();
                }
            }

            if (endDate is not null)
            {
                var yearBetweenClause = string.Empty;
                if (beginDate is not null)
                {
                    sb.Append(" ");

                    // Both years are written only when they differ, each after its own day and
                    // month.
                    if (beginDate.Value.Year != endDate.Value.Year)
                    {
                        sb.Append($"{beginDate.Value.Year} ");
                        yearBetweenClause = $" {endDate.Value.Year}";
                    }
                }

                string monthForEnd = GetStringForMonth(endDate.Value.Month, true, cultureInfo);
                sb.Append($"{Localize.GetText("Pretexts.To")} {endDate.Value.Day} {monthForEnd.ToLower()}{yearBetweenClause}");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns an empty string for null. Unlike the range overload, the month keeps its capital
        /// letter and the year is always written.
        /// </summary>
        public static string ComposeDateRangeString(DateTimeOffset? date, CultureInfo? cultureInfo = null)
        {
            StringBuilder sb = new StringBuilder();
            if (date is not null)
            {
                string monthForBegin = GetStringForMonth(date.Value.Month, true, cultureInfo);
                sb.Append($"{date.Value.Day} {monthForBegin} {date.Value.Year}");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Expects a month from 1 to 12. The genitive array is indexed at monthNumber - 1, so 0
        /// throws an index exception.
        /// </summary>
        public static string GetStringForMonth(int monthNumber, bool useGenitive = false, CultureInfo? cultureInfo = null)
        {
            if (useGenitive)
            {
                return (cultureInfo
                        ?? Localize.Provider.CurrentCultureInfo
                        ?? CultureInfo.CurrentCulture)
                    .DateTimeFormat
                    .MonthGenitiveNames[monthNumber - 1]
                    .ToUpperFirstCharacter();
            }
            
            return (cultureInfo
                    ?? Localize.Provider.CurrentCultureInfo
                    ?? CultureInfo.CurrentCulture)
                .DateTimeFormat
                .GetMonthName(monthNumber)
                .ToUpperFirstCharacter();
        }

        /// <summary>
        /// Takes weekdays numbered 1 to 7 starting on Monday. The values 1 to 6 line up with
        /// DayOfWeek directly, and 7 is mapped to Sunday, which DayOfWeek numbers 0. Values outside
        /// 0 to 7 reach GetAbbreviatedDayName, which throws ArgumentOutOfRangeException.
        /// </summary>
        public static string GetStringFromShortWeekDay(int dayOfWeekNumber, CultureInfo? cultureInfo = null)
        {
            return dayOfWeekNumber switch
            {
                0 => throw new ArgumentOutOfRangeException("Валидные значения с 1 до 7 включая"),
                7 => (cultureInfo
                        ?? Localize.Provider.CurrentCultureInfo
                        ?? CultureInfo.CurrentCulture)
                    .DateTimeFormat
                    .GetAbbreviatedDayName(DayOfWeek.Sunday)
                    .ToUpperFirstCharacter(),
                _ => (cultureInfo
                        ?? Localize.Provider.CurrentCultureInfo
                        ?? CultureInfo.CurrentCulture)
                    .DateTimeFormat
                    .GetAbbreviatedDayName((DayOfWeek)dayOfWeekNumber)
                    .ToUpperFirstCharacter()
            };
        }

        /// <summary>
        /// Reads the three forms from localization keys formed as the given key plus .Nominative,
        /// .Singular and .Plural.
        /// </summary>
        public static string Decline(int number, string localeKey)
        {
            var nominative = Localize.GetText($"{localeKey}.Nominative");
            var singular = Localize.GetText($"{localeKey}.Singular");
            var plural = Localize.GetText($"{localeKey}.Plural");

            return Decline(number, nominative, singular, plural);
        }

        public static string Decline(int number, NameCaseModel nameCases)
        {
            return Decline(number, nameCases.Nominative, nameCases.Genitive, nameCases.Plural);
        }

        /// <summary>
        /// Picks a noun form by count: 1, 21 and 101 take nominative; 2 to 4 and 22 to 24 take
        /// singular; 0, 5 to 20, 111 and 112 take plural. The sign is ignored, but int.MinValue
        /// makes Math.Abs throw an OverflowException.
        /// </summary>
        public static string Decline(int number, string nominative, string singular, string plural)
        {
            var n = Math.Abs(number);
            if (n > 10 && ((n % 100) / 10) == 1)
            {
                return plural;
            }

            switch (n % 10)
            {
                case 1:
                    return nominative;
                case 2:
                case 3:
                case 4:
                    return singular;
                default:
                    return plural;
            }
        }

        /// <summary>
        /// Example: "&lt;p&gt;a&lt;/p&gt;&lt;p&gt;b&lt;/p&gt;" becomes "&lt;p&gt;a&lt;/p&gt;b". The
        /// closing tag is removed before the opening one, because the opening tag sits at a lower
        /// index that is not shifted by that removal. If no paired opening tag is found, the text
        /// is only trimmed.
        /// </summary>
        public static string DeletedLastHtmlTag(this string html, string tagStart = "<p>", string tagEnd = "</p>")
        {
            if (string.IsNullOrEmpty(html))
            {
                return html;
            }

            var lastTagEndIndex = html.LastIndexOf(tagEnd);

            if (lastTagEndIndex != -1)
            {
                var nearestTagStartIndex = GetIndexStartParagraph(html.Remove(lastTagEndIndex), tagStart, tagEnd);

                if (nearestTagStartIndex != -1)
                {
                    html = html.Remove(lastTagEndIndex, tagEnd.Length).Remove(nearestTagStartIndex, tagStart.Length);
                }
            }

            return html.Trim();
        }

        /// <summary>
        /// Walks back past nested pairs: if a closing tag comes after the last opening one, the
        /// opening tag paired with it is found, and the search continues before that one.
        /// </summary>
        private static int GetIndexStartParagraph(string html, string tagStart, string tagEnd)
        {
            var tagStartIndex = html.LastIndexOf(tagStart);
            var tagEndIndex = html.LastIndexOf(tagEnd);

            if (tagStartIndex < tagEndIndex)
            {
                var pairedStartIndex = GetIndexStartParagraph(html.Remove(tagEndIndex), tagStart, tagEnd);
                return pairedStartIndex == -1 ? -1 : GetIndexStartParagraph(html.Remove(pairedStartIndex), tagStart, tagEnd);
            }

            return tagStartIndex;
        }
    }
}
