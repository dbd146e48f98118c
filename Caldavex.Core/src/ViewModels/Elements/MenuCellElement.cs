/*
 * Adds an optional badge string to a menu cell, with IsExistsBadge true only for a non-empty
 * badge, and an integer Tag.
 */
using System;

namespace Caldavex.Core.ViewModels.Elements
{
    public class MenuCellElement : CellElement
    {
        private string badge;

        public bool IsExistsBadge => !string.IsNullOrEmpty(Badge);
        public string Badge
        {
            get => badge;
            set => SetProperty(ref badge, value);
        }

        public new int Tag
        {
            // Reads the base object tag as an int; a null tag gives 0.
            get => Convert.ToInt32(base.Tag);
            set => base.Tag = value;
        }
    }
}
