/*
 * Collection of payment-profile buckets; its frequency follows the forecast's PeriodFrequency
 * instead of a fixed value.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class PaymentProfilePeriodCollection : PeriodCollection<PaymentProfilePeriod>
    {
        public override Frequency Frequency => Forecast.PeriodFrequency;
        public PaymentProfilePeriodCollection(ForecastEntity parent) : base(parent) { }
        public PaymentProfilePeriodCollection(Node node) : base(node) { }
    }
}
