/*
 * Exposes Java date-set callbacks as the DateSet event. One IOnDateSetListenerImplementor is
 * installed as the dialog's OnDateSetListener, and handlers are added to or removed from it.
 */
namespace Calrario.MaterialDateTimePicker.Date
{
    using System;
    using Android.Runtime;

    public partial class DatePickerDialog
    {
        /// <summary>
        /// Weak reference to that implementor, so later subscriptions reuse it while it lives and a
        /// new one is created once it is gone.
        /// </summary>
        private WeakReference weak_implementor___SetOnDateSetListener;

        public event EventHandler<DateSetEventArgs> DateSet 
        {
			add 
            {
				Java.Interop.EventHelper.AddEventHandler<IOnDateSetListener, IOnDateSetListenerImplementor>(
						ref weak_implementor___SetOnDateSetListener, 
						__CreateOnDateSetListenerImplementor, 
						listener => OnDateSetListener = listener, 
						h => h.Handler += value
				);
			}

			// Once the last handler is removed, __IsEmpty reports true and the Java listener is
			// set back to null.
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<IOnDateSetListener, IOnDateSetListenerImplementor>(
						ref weak_implementor___SetOnDateSetListener, 
						IOnDateSetListenerImplementor.__IsEmpty, 
						__v => OnDateSetListener = null,
						h => h.Handler -= value
				);
			}
		}

		IOnDateSetListenerImplementor __CreateOnDateSetListenerImplementor ()
		{
			return new IOnDateSetListenerImplementor (this);
		}
    }
}
