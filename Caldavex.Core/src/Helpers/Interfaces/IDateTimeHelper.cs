/*
 * Shows time and date pickers asynchronously and returns the chosen value.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Platform.Map.Models;
using MvvmCross.Commands;

namespace Caldavex.Core.Helpers.Interfaces
{
    public interface IDateTimeHelper
    {
        /// <summary>
        /// The result is a nullable TimeSpan. The min and max bounds are optional and default to
        /// null when not passed.
        /// </summary>
        Task<TimeSpan?> SelectTime(
            TimeSpan? selectTime,
            TimeSpan? minTime = null,
            TimeSpan? maxTime = null,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Same shape for dates: an initial value, optional bounds and a nullable result.
        /// </summary>
        Task<DateTime?> SelectDate(
            DateTime? selectDate,
            DateTime? minDate = null,
            DateTime? maxDate = null,
            CancellationToken cancellationToken = default);
    }
}
