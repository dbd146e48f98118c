namespace Caldavex.Core.Models
{
    // A page of a list: the index of the first item and the number of items.
    public class PageRequest
    {
        public int From { get; set; }

        public int Count { get; set; }
    }
}
