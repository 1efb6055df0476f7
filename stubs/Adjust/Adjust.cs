// Stand-in for the Adjust SDK for Unity (com.adjust.sdk), an attribution and analytics service:
// an event keeps its token and revenue; tracking sends nothing anywhere.
namespace com.adjust.sdk
{
    public class AdjustEvent
    {
        private readonly string eventToken;
        private double revenue;
        private string currency;

        public AdjustEvent(string eventToken)
        {
            this.eventToken = eventToken;
        }

        public void setRevenue(double amount, string currency)
        {
            this.revenue = amount;
            this.currency = currency;
        }
    }

    public static class Adjust
    {
        public static void trackEvent(AdjustEvent adjustEvent)
        {
        }
    }
}
