/*
 * Carries a chosen date from the Java onDateSet callback to managed handlers. The Java-registered
 * IOnDateSetListenerImplementor receives onDateSet, packs the dialog, year, month and day into a
 * DateSetEventArgs, and raises Handler with the sender it was built with.
 */
namespace Calrario.MaterialDateTimePicker.Date {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Android.Runtime;

    public partial class DatePickerDialog {

        /// <summary>
        /// Event arguments for the <see cref="E:Calrario.MaterialDateTimePicker.Date.DatePickerDialog.DateSet" /> event.
        /// </summary>
        public class DateSetEventArgs : EventArgs {
            #pragma warning disable 1591
            /// <summary>
            /// All four fields are set once in the constructor and exposed only through getters, so
            /// a handler sees values that cannot change after the event is raised.
            /// </summary>
            private DatePickerDialog view;
            private Int32 year;
            private Int32 monthOfYear;
            private Int32 dayOfMonth;

            public DateSetEventArgs (DatePickerDialog view, Int32 year, Int32 monthOfYear, Int32 dayOfMonth) 
            {
                this.view = view;
                this.year = year;
                this.monthOfYear = monthOfYear;
                this.dayOfMonth = dayOfMonth;
            }

            public DatePickerDialog View {
                get { return view; }
            }

            public Int32 Year {
                get { return year; }
            }

            public Int32 MonthOfYear {
                get { return monthOfYear; }
            }

            public Int32 DayOfMonth {
                get { return dayOfMonth; }
            }
        }

        [global::Android.Runtime.Register ("mono/com/calrario/materialdatetimepicker/date/DatePickerDialog_OnDateSetListenerImplementor")]
        internal sealed partial class IOnDateSetListenerImplementor : Java.Lang.Object, global::Calrario.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateSetListener {

            /// <summary>
            /// Creates the Java peer of this listener class by its registered name:
            /// StartCreateInstance allocates it and FinishCreateInstance runs its ()V constructor.
            /// </summary>
            public IOnDateSetListenerImplementor (object sender)
                : base (
                    global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/calrario/materialdatetimepicker/date/DatePickerDialog_OnDateSetListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {
                global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
                // The stored sender becomes the sender argument of every DateSet handler.
                this.sender = sender;
            }

            public void OnDateSet (global::Calrario.MaterialDateTimePicker.Date.DatePickerDialog view, int year, int monthOfYear, int dayOfMonth)
            {
                // Handler is copied to a local first, so a handler removed between the check and
                // the call cannot cause a NullReferenceException. With no handlers the callback
                // does nothing.
                EventHandler<DateSetEventArgs> handler = this.Handler;
                if (handler != null)
                    handler (this.sender, new DateSetEventArgs (view, year, monthOfYear, dayOfMonth));
            }

            /// <summary>
            /// The DateSet remove accessor uses this test to decide when the Java listener can be
            /// cleared.
            /// </summary>
            internal static bool __IsEmpty (IOnDateSetListenerImplementor value)
            {
                return value.Handler == null;
            }
        }
    }
}
