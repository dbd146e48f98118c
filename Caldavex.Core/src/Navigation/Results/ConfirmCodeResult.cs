namespace Caldavex.Core.Navigation.Results
{
    // How a confirm-code screen was closed.
    public class ConfirmCodeResult
    {
        public enum ResultState
        {
            Success,
            Completed = Success,
            Confirmed = Success,
            ConfirmedCode = Success,
            Cancel,
            WrongContact
        }

        public ConfirmCodeResult(ResultState state)
        {
            State = state;
        }

        public static ConfirmCodeResult Success => new ConfirmCodeResult(ResultState.Success);

        public static ConfirmCodeResult Cancel => new ConfirmCodeResult(ResultState.Cancel);

        public static ConfirmCodeResult WrongContact => new ConfirmCodeResult(ResultState.WrongContact);

        public ResultState State { get; }
    }
}
