namespace Caldavex.Core.Navigation.NavParams
{
    // Input of a confirm-code screen: where the code was sent, its length, the two-factor token of the login being confirmed and whether subscriptions are confirmed with it.
    public class ConfirmCodeNavParams
    {
        public string Contact { get; set; }

        public string CodeLength { get; set; }

        public string TwoFA { get; set; }

        public bool? SubscriptionConfirm { get; set; }
    }
}
