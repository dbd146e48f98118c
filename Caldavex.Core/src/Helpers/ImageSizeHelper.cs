/*
 * Holds string keys for image sizes and image kinds.
 */
namespace Caldavex.Core.Helpers
{
    public static class ImageSizeHelper
    {
        /// <summary>
        /// The first four keys are two numbers joined by "x", such as "700x350" for rectangleBig.
        /// The keys from finishBanner on are plain names.
        /// </summary>
        public const string rectangleHuge = "1536x969";

        public const string rectangleBig = "700x350";

        public const string rectangleSmall = "300x150";

        public const string square = "224x224";

        public const string finishBanner = "finish_banner";

        public const string marker = "marker";

        public const string banner = "banner";

        public const string logoSquare = "logo_square";

        public const string logo = "logo";

        public const string smallCardLogo = "small_card_logo";

        public const string backgroundCardLogo = "background_card_logo";
    }
}
