/*
 * Holds the state of the date-set listener: the sender passed to each handler and the Handler
 * event that OnDateSet raises.
 */
namespace Calrario.MaterialDateTimePicker.Date {
    using System;
    using Android.Runtime;
    using Java.Interop;

    public partial class DatePickerDialog {
        internal sealed partial class IOnDateSetListenerImplementor : Java.Lang.Object, DatePickerDialog.IOnDateSetListener {
            private object sender;

            public event EventHandler<DateSetEventArgs> Handler;
        }
    }
}
