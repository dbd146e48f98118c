/*
 * MvvmCross list adapter that shows a list of groups as one flat list. Each group becomes a header
 * row, followed by one row per element when the group is enumerable. The grouped list is kept
 * here, while the base adapter receives the flattened SectionItem list. Header rows inflate
 * SectionTemplate and child rows use the template chosen by GetTempateCell; both bind to the
 * wrapped object, not to the SectionItem. A collection change notification re-flattens the stored
 * groups.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Android.Content;
using Android.Views;
using MvvmCross.Binding.Extensions;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Caldavex.Core.Droid.Custom.Adapters
{
    /// <summary>
    /// Адаптер SectionList
    /// </summary>
    public class SectionListAdapter : MvxAdapter
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Конструктор SectionListAdapter
        /// </summary>
        /// <param name="context">Контекст</param>
        public SectionListAdapter(Context context)
            : base(context)
        {
        }

        /// <summary>
        /// Конструктор SectionListAdapter
        /// </summary>
        /// <param name="context">Контекст</param>
        /// <param name="bindingContext">Контекст привязок</param>
        public SectionListAdapter(
            Context context,
            IMvxAndroidBindingContext bindingContext)
            : base(
                  context,
                  bindingContext)
        {

        }

        #endregion

        #region Propeties

        /// <summary>
        /// The unflattened groups as last assigned; the base adapter holds the flattened list built
        /// from them.
        /// </summary>
        private IEnumerable itemsSource;
        /// <summary>
        /// Источник данных
        /// </summary>
        public override IEnumerable ItemsSource
        {
            get { return itemsSource; }
            set { SetItemsSource(value); }
        }

        private int sectionTemplate;
        /// <summary>
        /// Шаблон разделителя группы
        /// </summary>
        public int SectionTemplate
        {
            private get => sectionTemplate;
            set
            {
                // Refreshes the shown rows only when the template actually changes and a source
                // exists.
                if (sectionTemplate == value)
                {
                    return;
                }

                sectionTemplate = value;

                if (ItemsSource != null)
                {
                    NotifyDataSetChanged();
                }
            }
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Событие изменения коллекции данных
        /// </summary>
        /// <param name="e">Данные события изменения коллекции</param>
        public override void NotifyDataSetChanged(NotifyCollectionChangedEventArgs e)
        {
            // Any change rebuilds the flat list from the stored groups. Only a source that already
            // implements IList<object> is stored by reference; any other sequence was copied on
            // assignment, so later changes to it are not seen here.
            FlattenAndSetSource(this.itemsSource);
        }

        protected override View GetBindableView(
            View? convertView,
            object dataContext,
            ViewGroup parent,
            int templateId)
        {
            // Every row is a SectionItem, because the base adapter only ever receives the
            // flattened list.
            var sectionItem = (SectionListAdapter.SectionItem)dataContext;
            if (sectionItem.IsGroup)
            {
                // Header rows ignore the passed template id and use SectionTemplate.
                return base.GetBindableView(
                    convertView,
                    sectionItem.Item,
                    parent,
                    SectionTemplate);
            }
            else
            {
                return base.GetBindableView(
                    convertView,
                    sectionItem.Item,
                    parent,
                    GetTempateCell(dataContext, templateId));
            }
        }

        /// <summary>
        /// Hook for the child row template. It receives the SectionItem wrapper and by default
        /// keeps the adapter's own template id.
        /// </summary>
        protected virtual int GetTempateCell(object dataContext, int templateId)
        {
            return templateId;
        }

        protected override void SetItemsSource(IEnumerable value)
        {
            // Reassigning an equal source, such as the same instance, does nothing.
            if (Equals(this.itemsSource, value))
            {
                return;
            }

            if (value == null)
            {
                // Null clears both the stored groups and the base list.
                this.itemsSource = null;
                base.SetItemsSource(null);
                return;
            }

            var asIList = value as IList<object> ?? value.Cast<object>().ToList();
            this.itemsSource = asIList;

            // An empty source gives the base adapter no list, while the empty list stays stored so
            // a later change notification can re-flatten it.
            if (value.Count() > 0)
            {
                FlattenAndSetSource(asIList);
            }
            else
            {
                base.SetItemsSource(null);
            }
        }

        private void FlattenAndSetSource(IEnumerable value)
        {
            base.SetItemsSource(
                SectionItem.ConvertDictionaryToItemsSource(value));
        }

        /// <summary>
        /// Класс группы
        /// </summary>
        public class SectionItem
        {
            /// <summary>
            /// Instances are created only while flattening.
            /// </summary>
            private SectionItem()
            {
            }

            /// <summary>
            /// Флаг владельца съекции
            /// </summary>
            public bool IsGroup { get; set; }

            /// <summary>
            /// Источник данных для секции
            /// </summary>
            public object Item { get; set; }

            /// <summary>
            /// Метод конвертирования и подготовки источника данных
            /// </summary>
            /// <param name="value">Источник данных</param>
            /// <returns>Сконвертированные данные</returns>
            public static IList<object> ConvertDictionaryToItemsSource(IEnumerable value)
            {
                // Example: group A with children a1 and a2, and group B with none, give A header,
                // a1, a2, B header.
                return value
                    .Cast<object>()
                    .SelectMany(FlattenHierachy)
                    .ToList();
            }

            private static IEnumerable<object> FlattenHierachy(object group)
            {
                yield return new SectionItem
                {
                    IsGroup = true,
                    Item = group
                };

                // A group that is not enumerable yields only its header row.
                if (group is IEnumerable enumerable)
                {
                    foreach (var value in enumerable)
                    {
                        yield return new SectionItem
                        {
                            IsGroup = false,
                            Item = value,
                        };
                    }
                }
            }
        }

        #endregion
    }
}
