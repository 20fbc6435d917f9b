/*
 * Buckets of a payment profile, laid out on the forecast's own period grid. Bucket Index minus
 * PaymentProfileEarlyBuckets gives the offset in periods, and the label shows that offset in days.
 * For example, with two early buckets and 30-day periods, indexes 0, 2 and 3 are labelled -60, 0
 * and 30.
 */
using Dalrilia.Common;
using System;

namespace Dalrilia.Model
{
    public class PaymentProfilePeriod : ForecastPeriod
    {
        /// <summary>
        /// Day, month and week counts come from the main forecast period at the same Index.
        /// </summary>
        public override int DaysPerPeriod => Forecast.Periods[Index].DaysPerPeriod;
        public override int MonthsPerPeriod => Forecast.Periods[Index].MonthsPerPeriod;
        public override int WeeksPerPeriod => Forecast.Periods[Index].WeeksPerPeriod;

        public override DateTime Date => Forecast.GetDateOf(Index - Forecast.Settings.PaymentProfileEarlyBuckets.Value);
        public override Frequency Frequency => Forecast.PeriodFrequency;
        public override string Label => ((Index - Forecast.Settings.PaymentProfileEarlyBuckets.Value) * DaysPerPeriod).ToString();
        public override string LongLabel => Label;
        public override string ShortLabel => Label;

        public PaymentProfilePeriod(ForecastEntity parent) : base(parent) { }
        public PaymentProfilePeriod(Node node) : base(node) { }
    }
}
