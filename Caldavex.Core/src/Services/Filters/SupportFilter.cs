/*
 * Holds optional search criteria, a date range and a text fragment, each unset when null.
 */
using System;

namespace Caldavex.Core.Services.Filters
{
    public class SupportFilter
    {
        #region Properties

        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public string ContainsText { get; set; }

        #endregion
    }
}
