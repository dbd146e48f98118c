/*
 * Describes one step of a numbered instruction list. It knows its position relative to a fixed
 * total, so a view can style the first, middle and last steps differently.
 */
namespace Caldavex.Module.Offers.ViewModels.Context
{
    public class OfferInstructionContext
    {
        public OfferInstructionContext(int index, string description, int totalCount)
        {
            this.Index = index;
            this.Description = description;
            this.totalCount = totalCount;
        }

        public int Index { get; set; }

        public string Description { get; set; }

        private readonly int totalCount;

        /// <summary>
        /// Index is treated as 1-based: with totalCount 3, index 1 is first, index 3 is last and
        /// index 2 is the middle item.
        /// </summary>
        public bool IsFirst => Index == 1;

        public bool IsLast => Index == totalCount;

        /// <summary>
        /// With totalCount 1, index 1 is both first and last, so it is never a middle item.
        /// </summary>
        public bool IsMiddleItem => !IsFirst && !IsLast;

        public bool IsSingle => totalCount == 1;
    }
}
