using System;
using Android.Runtime;
using Java.Interop;

namespace Calrario.MaterialDateTimePicker.Time {
	// Added: the generated sources have this interface's invoker and implementations but lack the interface.
	[Register ("com/calrario/materialdatetimepicker/time/TimePickerController", "", "Calrario.MaterialDateTimePicker.Time.ITimePickerControllerInvoker")]
	public interface ITimePickerController : IJavaObject, IDisposable, IJavaPeerable {

		int AccentColor {
			[Register ("getAccentColor", "()I", "GetGetAccentColorHandler:Calrario.MaterialDateTimePicker.Time.ITimePickerControllerInvoker, MaterialDateTimePicker")]
			get;
		}

		bool IsAmDisabled {
			[Register ("isAmDisabled", "()Z", "GetIsAmDisabledHandler:Calrario.MaterialDateTimePicker.Time.ITimePickerControllerInvoker, MaterialDateTimePicker")]
			get;
		}

		bool IsPmDisabled {
			[Register ("isPmDisabled", "()Z", "GetIsPmDisabledHandler:Calrario.MaterialDateTimePicker.Time.ITimePickerControllerInvoker, MaterialDateTimePicker")]
			get;
		}

		bool IsThemeDark {
			[Register ("isThemeDark", "()Z", "GetIsThemeDarkHandler:Calrario.MaterialDateTimePicker.Time.ITimePickerControllerInvoker, MaterialDateTimePicker")]
			get;
		}

		global::Calrario.MaterialDateTimePicker.Time.TimePickerDialog.AppVersion Version {
			[Register ("getVersion", "()Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$Version;", "GetGetVersionHandler:Calrario.MaterialDateTimePicker.Time.ITimePickerControllerInvoker, MaterialDateTimePicker")]
			get;
		}

		[Register ("is24HourMode", "()Z", "GetIs24HourModeHandler:Calrario.MaterialDateTimePicker.Time.ITimePickerControllerInvoker, MaterialDateTimePicker")]
		bool Is24HourMode ();

		[Register ("isOutOfRange", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;I)Z", "GetIsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_IHandler:Calrario.MaterialDateTimePicker.Time.ITimePickerControllerInvoker, MaterialDateTimePicker")]
		bool IsOutOfRange (global::Calrario.MaterialDateTimePicker.Time.Timepoint p0, int p1);

		[Register ("roundToNearest", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;)Lcom/calrario/materialdatetimepicker/time/Timepoint;", "GetRoundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Handler:Calrario.MaterialDateTimePicker.Time.ITimePickerControllerInvoker, MaterialDateTimePicker")]
		global::Calrario.MaterialDateTimePicker.Time.Timepoint RoundToNearest (global::Calrario.MaterialDateTimePicker.Time.Timepoint p0, global::Calrario.MaterialDateTimePicker.Time.Timepoint.TYPE p1);

		[Register ("tryVibrate", "()V", "GetTryVibrateHandler:Calrario.MaterialDateTimePicker.Time.ITimePickerControllerInvoker, MaterialDateTimePicker")]
		void TryVibrate ();
	}
}
