/*
 * Turns the Material date and time picker dialogs into awaitable tasks. Each Select method stores
 * a callback and shows its dialog on the fragment manager given at construction. It then returns a
 * task that this object completes from the picker's set or cancel callbacks. The object itself is
 * the listener for both dialogs, so a cancel resolves whichever request is pending. A null result
 * means the user cancelled or no fragment manager was available. Extending Java.Lang.Object is
 * what allows the object to be passed to the Java dialogs as a listener.
 */
using AndroidX.Fragment.App;
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Caldavex.Core.Droid.Helpers;
using Caldavex.Core.Helpers.Interfaces;
using MvvmCross;
using MvvmCross.Platforms.Android;
using Calrario.MaterialDateTimePicker.Date;
using Calrario.MaterialDateTimePicker.Time;

namespace Caldavex.Core.Droid.Implements
{
   
    public class MaterialDateTimeHelper : Java.Lang.Object, IDateTimeHelper, DatePickerDialog.IOnDateSetListener, TimePickerDialog.IOnTimeSetListener, IDialogInterfaceOnCancelListener
    {
        /// <summary>
        /// Pending completion for the open date request; it clears itself after firing so later
        /// callbacks do nothing.
        /// </summary>
        private Action<DateTime?> onDateSet;        
        /// <summary>
        /// Pending completion for the open time request; it clears itself after firing in the same
        /// way.
        /// </summary>
        private Action<TimeSpan?> onTimeSet;

        public MaterialDateTimeHelper(FragmentManager currentFragmentManager)
        {
            CurrentFragmentManager = currentFragmentManager;            
        }

        private FragmentManager CurrentFragmentManager { get; }
        
        public void OnCancel(IDialogInterface dialog)
        {
            // Both pending callbacks receive null, so a cancel on either dialog resolves the
            // request that is open.
            onDateSet?.Invoke(null);
            onTimeSet?.Invoke(null);
        }

        public void OnDateSet(DatePickerDialog p0, int p1, int p2, int p3)
        {
            // The picker's month is zero-based, so p2 = 0 becomes month 1 (January) and p2 = 11
            // becomes December; the time is local midnight.
            var date = new DateTime(p1, ++p2, p3, 0, 0, 0, DateTimeKind.Local);
            onDateSet?.Invoke(date);
        }

        public void OnTimeSet(TimePickerDialog view, int hourOfDay, int minute, int second)
        {
            // Seconds are taken from the picker, although the dialog is opened without initial
            // seconds.
            var time = new TimeSpan(hourOfDay, minute, second);
            onTimeSet?.Invoke(time);
        }

        public Task<DateTime?> SelectDate(DateTime? selectDate, DateTime? minDate, DateTime? maxDate,
            CancellationToken cancellationToken = new CancellationToken())
        {
            var taskSource = new TaskCompletionSource<DateTime?>();
            
            // Set before the dialog is shown, so an immediate set or cancel finds it.
            onDateSet = delegate(DateTime? setDate)
            {
                taskSource.SetResult(setDate);
                onDateSet = null;
            };

            var fragmentManager = CurrentFragmentManager;
            // Without a fragment manager nothing can be shown, so the task completes at once with
            // null, the same result as a cancel.
            if(fragmentManager == null)
            {
                onDateSet = null;
                taskSource.SetResult(null);
                return taskSource.Task;
            }

            // With no initial date the picker opens on today.
            var defaultDate = selectDate ?? DateTime.Now;
            
            // Java months are zero-based, so 1 is subtracted: .NET month 3 (March) is passed as 2.
            var calendar = DatePickerDialog.NewInstance(this,
                defaultDate.Year, defaultDate.Month - 1, defaultDate.Day);

            if (minDate != null)
            {
                var calendarMinDate = Java.Util.Calendar.Instance;
                // Only the date fields are set; the Calendar keeps the current time of day it was
                // created with.
                calendarMinDate.Set(minDate.Value.Year, minDate.Value.Month - 1, minDate.Value.Day);
                calendar.MinDate = calendarMinDate;
            }
            
            if (maxDate != null)
            {
                var calendarMaxDate = Java.Util.Calendar.Instance;
                calendarMaxDate.Set(maxDate.Value.Year, maxDate.Value.Month - 1, maxDate.Value.Day);
                calendar.MaxDate = calendarMaxDate;
            }
            
            calendar.Show(fragmentManager, "Datepickerdialog");
            // The cancel listener is attached after Show, and cancels from then on reach OnCancel.
            calendar.SetOnCancelListener(this);

            return taskSource.Task;
        }

        public Task<TimeSpan?> SelectTime(TimeSpan? selectTime, TimeSpan? minTime, TimeSpan? maxTime,
            CancellationToken cancellationToken = new CancellationToken())
        {
            var taskSource = new TaskCompletionSource<TimeSpan?>();

            onTimeSet = delegate(TimeSpan? setTime)
            {
                taskSource.SetResult(setTime);
                onTimeSet = null;
            };

            var fragmentManager = CurrentFragmentManager;
            if(fragmentManager == null)
            {
                onTimeSet = null;
                taskSource.SetResult(null);
                return taskSource.Task;
            }

            // With no initial time the picker opens at midnight. Only hours and minutes of the
            // initial value are passed, so its seconds are dropped.
            var defaultTime = selectTime ?? TimeSpan.Zero;
            
            // true opens the picker in 24-hour mode.
            var timeDialog = TimePickerDialog.NewInstance(this,
                defaultTime.Hours, defaultTime.Minutes, true);

            if (minTime != null)
            {
                // Unlike the initial time, the limits keep their seconds.
                timeDialog.SetMinTime(new Timepoint(minTime.Value.Hours, minTime.Value.Minutes, minTime.Value.Seconds));
            }
            
            if (maxTime != null)
            {
                timeDialog.SetMaxTime(new Timepoint(maxTime.Value.Hours, maxTime.Value.Minutes, maxTime.Value.Seconds));
            }

            timeDialog.Show(fragmentManager, "Timepickerdialog");
            timeDialog.SetOnCancelListener(this);
            
            return taskSource.Task;
        }
    }
}
