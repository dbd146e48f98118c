/*
 * Carries the id of the basket whose details are opened.
 */
namespace Caldavex.Module.ShoppingList.Navigation
{
    public class ShoppingDetailsNavParams
    {
        public string IdBasket { get; set; }
    }
}
