/*
 * Binds the Java OnDateChangedListener interface, with its single no-argument onDateChanged
 * callback, as IOnDateChangedListenerSupport.
 */
namespace Calrario.MaterialDateTimePicker.Date {
    using System;
    using Android.Runtime;
    using Java.Interop;

    public partial class DatePickerDialog : IDatePickerController {
        [Register ("com/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener", "", "Calrario.MaterialDateTimePicker.Date.DatePickerDialog/IOnDateChangedListenerSupportInvoker")]
        public interface IOnDateChangedListenerSupport : IJavaObject, IDisposable, IJavaPeerable {

            /// <summary>
            /// The connector string names the handler method and the invoker class that supplies it
            /// when Java calls onDateChanged.
            /// </summary>
            [Register ("onDateChanged", "()V", "GetOnDateChangedHandler:Calrario.MaterialDateTimePicker.Date.DatePickerDialog/IOnDateChangedListenerSupportInvoker, MaterialDateTimePicker")]
            void OnDateChanged ();
        }
    }
}
