/*
 * Counts down a resend delay once per second. On each tick it rebuilds a localized button title
 * and executes two supplied commands so the view can refresh the title and the button's enabled
 * state.
 */
using MvvmCross.Commands;

namespace Caldavex.Core.Implements
{
    using Caldavex.Core.Settings;
    using MvvmCross;
    using System.Threading.Tasks;

    public class CodeConfirmTimer
    {
        private int _timeCounter;

        private readonly IMvxCommand
            ButtonTitleChangedCommand,
            ButtonAvailableCommand;

        /// <summary>
        /// Read once from app settings when the timer is built.
        /// </summary>
        private int _resendTime = AppSettings.Current.Environment.ResendCodeConfirmTime;

        public string ButtonTitle { get; set; }

        public bool TimeIsOver => TimeCounter <= 0;

        public CodeConfirmTimer(IMvxCommand buttonTitleChangedCommand, IMvxCommand buttonAvailableCommand)
        {
            ButtonTitleChangedCommand = buttonTitleChangedCommand;
            ButtonAvailableCommand = buttonAvailableCommand;
        }


        public int TimeCounter
        {
            get => _timeCounter;
            private set
            {
                _timeCounter = value;
                // The seconds suffix appears only while the count is positive. With a delay of 3
                // the title shows "(3)", "(2)", "(1)" and then the bare text, about three seconds
                // in all.
                var counterText = _timeCounter <= 0 ? $"" : $" ({_timeCounter})";
                ButtonTitle = $"{Localize.GetText("ResendCodeConfirm.ButtonTitle")}{counterText}";
                ButtonTitleChangedCommand.Execute();
                ButtonAvailableCommand.Execute();
            }
        }

        public async Task Start()
        {
            TimeCounter = _resendTime;

            while (TimeCounter > 0)
            {
                await Task.Delay(1000);
                TimeCounter--;
            }
        }

        public async Task Restart()
        {
            await Start();
        }
    }
}
