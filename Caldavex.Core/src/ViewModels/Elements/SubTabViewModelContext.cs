/*
 * Describes one sub-tab: its position, the view model type to create for it, a title and optional
 * parameters. Index and type are fixed at construction, while title and parameters can be changed
 * later.
 */
using System;

namespace Caldavex.Core.ViewModels.Elements
{
    [Obsolete("Используем BaseTabsHostViewModel")]
    public class SubTabViewModelContext
    {
        public SubTabViewModelContext(int index, Type viewModelType, string title, object parameterValues = null)
        {
            Index = index;
            ViewModelType = viewModelType;
            Title = title;
            ParameterValues = parameterValues;
        }

        /// <summary>
        /// Порядковый индекс вкладки
        /// </summary>
        public int Index { get; }
        /// <summary>
        /// Тип для создания вкладки
        /// </summary>
        public Type ViewModelType { get; }
        public string Title { get; set; }
        public object ParameterValues { get; set; }
    }
}
