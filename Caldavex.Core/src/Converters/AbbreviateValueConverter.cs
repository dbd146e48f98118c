/*
 * Turns a space-separated string into its initials for MvvmCross bindings, keeping the first
 * character of each word in order.
 */
using System.Globalization;
using System.Text;
using MvvmCross.Converters;

namespace Caldavex.Core.Converters
{
    /// <summary>
    /// Converter that returns the first letter of each word of a string.
    /// Format: first last -> fl
    /// </summary>
    public class AbbreviateValueConverter : MvxValueConverter<string, string>
    {
        public const string Key = "AbbreviateConverter";

        protected override string Convert(string value, System.Type targetType, object parameter, CultureInfo culture)
        {
            var stringBuilder = new StringBuilder();

            foreach (var word in value.Split(' '))
            {
                // Splitting on single spaces gives empty entries for leading, trailing or repeated
                // spaces, so they are skipped; e.g. "Anna  Lee" splits into "Anna", "" and "Lee"
                // and yields "AL".
                if (word.Length < 1)
                {
                    continue;
                }

                var firstLetter = word[0];

                // Only ' ' is a separator, so a word can still start with a tab or other
                // whitespace; such a leading character is dropped.
                if (!char.IsWhiteSpace(firstLetter))
                {
                    stringBuilder.Append(firstLetter);
                }
            }

            return stringBuilder.ToString();
        }
    }
}
