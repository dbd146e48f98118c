using System.Text.RegularExpressions;
using Caldavex.Core.Extensions;

namespace Caldavex.Core.Models
{
    // A card number being typed: valid when it has exactly DefaultNumberOfDigits digits.
    public class CardInputData : SimpleInputData
    {
        public const int DefaultNumberOfDigits = 16;

        public override bool IsValidInputData => Value != null && Regex.IsMatch(Value, $"^\\d{{{DefaultNumberOfDigits}}}$");

        public static CardInputData StandartType => new CardInputData { Mask = "#### #### #### ####" };

        // The number split into groups of four digits, or of three when its length is not a multiple of four.
        public static string ToPrettyString(string number) =>
            number?.InsertEverySpace(number.Length % 4 == 0 ? 4 : 3);
    }
}
