/*
 * Gives a cell a typed Entity that notifies on change, and uses the entity's ToString for Text
 * when no text was set.
 */
namespace Caldavex.Core.ViewModels.Elements
{
    public class CellElement<T> : CellElement
        where T : class
    {
        private T entity;

        public virtual T Entity
        {
            get => entity;
            set => SetProperty(ref entity, value);
        }
        public override string Text
        {
            get
            {
                var text = base.Text;
                // The fallback is stored on the first read, so later Entity changes leave Text as
                // it was; while Entity is null, Text stays null.
                return text ?? (base.Text = Entity?.ToString());
            }
            set { base.Text = value; }
        }
    }
}
