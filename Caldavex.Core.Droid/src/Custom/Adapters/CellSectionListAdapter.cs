/*
 * Section list adapter whose child rows take their layout from the CellElement they show, while
 * header rows and other items keep the base template choice.
 */
using Android.Content;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.ViewModels.Elements;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Caldavex.Core.Droid.Custom.Adapters
{
    /// <summary>
    /// SectionList адаптер для CellElement
    /// </summary>
    public class CellSectionListAdapter : SectionListAdapter
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Конструктор SectionListAdapter
        /// </summary>
        /// <param name="context">Контекст</param>
        public CellSectionListAdapter(Context context)
            : base(context)
        {
        }

        /// <summary>
        /// Конструктор SectionListAdapter
        /// </summary>
        /// <param name="context">Контекст</param>
        /// <param name="bindingContext">Контекст привязок</param>
        public CellSectionListAdapter(
            Context context,
            IMvxAndroidBindingContext bindingContext)
            : base(
                  context,
                  bindingContext)
        {

        }

        #endregion

        protected override int GetTempateCell(object dataContext, int templateId)
        {
            // Headers, and anything not wrapped as a SectionItem, go to the base rule, which
            // returns the passed template id unchanged.
            if (!(dataContext is SectionListAdapter.SectionItem sectionItem)
                || sectionItem.IsGroup)
            {
                return base.GetTempateCell(dataContext, templateId);
            }

            int? cellTemplate = (sectionItem.Item as CellElement)?.GetTemplateCell();
            // Falls back to the base template when the child is not a CellElement or its
            // GetTemplateCell yields null.
            return cellTemplate ?? base.GetTempateCell(dataContext, templateId);
        }
    }
}
