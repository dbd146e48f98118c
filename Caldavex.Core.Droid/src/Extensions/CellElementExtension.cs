/*
 * Turns a binding source into the flat list of cells that an Android list shows, and picks a
 * layout for each cell. A source of groups, each a sequence of cells, is flattened so that each
 * group becomes a header cell followed by its children. A source of plain cells is copied as it
 * is.
 */
using Caldavex.Core.Enums;
using Caldavex.Core.ViewModels.Elements;
using MvvmCross.Binding.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Caldavex.Core.Droid.Extensions
{
    public static class CellElementExtension
    {
        public static IList<CellElement> ConvertDictionaryToItemsSource(this IEnumerable value)
        {
            // Count here is the non-generic extension from MvvmCross binding, so any IEnumerable
            // works. Null and empty input both give a new empty list.
            if (value == null || value.Count() == 0)
            {
                return new List<CellElement>();
            }

            IList<CellElement> items = new List<CellElement>();
            // Cast is lazy, so an element that is not a group throws only when ToList runs, which
            // is still inside this try. The catch then reads the source as a flat list of cells.
            // For example, groups of 2 and 3 cells give 7 items, two of which are headers.
            try
            {
                items = value.Cast<IEnumerable<CellElement>>()
                                                .SelectMany(FlattenHierachy)
                                                .ToList();
            }
            catch (System.InvalidCastException) 
            {
                items = value.Cast<CellElement>().ToList();
            }
            
            return items;
        }

        public static int? GetTemplateCell(this CellElement cellElement)
        {
            // Each listed type maps to its own layout. Any other type falls back to the two-line
            // avatar layout, so the result is never null.
            if (cellElement.Type == CellElementType.OnlySubtitle)
            {
                return Resource.Layout.cell_single_center_line_template;
            }

            if (cellElement.Type == CellElementType.TitleSubTitleImageA)
            {
                return Resource.Layout.cell_two_line_with_avatar_template;
            }

            if (cellElement.Type == CellElementType.TitleSubTitleWithSwitcher)
            {
                return Resource.Layout.cell_switch_template;
            }

            if (cellElement.Type == CellElementType.TitleSubTitleWithHeader)
            {
                return Resource.Layout.cell_header_template;
            }

            if (cellElement.Type == CellElementType.TitleSubTitleWithSwitcherAndImageOneLine)
            {
                return Resource.Layout.cell_switch_image_single_line_template;
            }

            if (cellElement.Type == CellElementType.TitleSubTitleWithSwitcherAndImageTwoLine)
            {
                return Resource.Layout.cell_switch_image_multi_line_template;
            }

            return Resource.Layout.cell_two_line_with_avatar_template;
        }

        private static IEnumerable<CellElement> FlattenHierachy(object group)
        {
            // The header cell carries the group object itself as its Entity.
            yield return new CellElement<object>
            {
                Entity = group,
                Type = CellElementType.TitleSubTitleWithHeader,
            };

            if (group is IEnumerable<CellElement> items)
            {
                foreach (CellElement child in items)
                {
                    yield return child;
                }
            }
        }
    }
}
