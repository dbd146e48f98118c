using System;
using Android.Runtime;
using Java.Interop;

namespace Calrario.MaterialDateTimePicker.Date {
	// Added: the generated sources name MonthAdapter.CalendarDay (the selected and focused day) but lack the type.
	[Register ("com/calrario/materialdatetimepicker/date/MonthAdapter", DoNotGenerateAcw=true)]
	public abstract partial class MonthAdapter : Java.Lang.Object {

		protected MonthAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("com/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay", DoNotGenerateAcw=true)]
		public partial class CalendarDay : Java.Lang.Object {
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay", typeof (CalendarDay));

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected CalendarDay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
