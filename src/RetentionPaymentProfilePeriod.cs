/*
 * A period of a retention payment profile that takes its length, date and frequency from the
 * forecast period at the same index and is labelled by its day offset: Label is Index times the
 * days per period, so index 3 with 30-day periods gives "90", and the long and short labels are
 * the same text.
 */
using System;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public class RetentionPaymentProfilePeriod : ForecastPeriod
	{
        #region Properties

        /// <summary>
        /// Index must be a valid index into Forecast.Periods for these three reads.
        /// </summary>
        public override int DaysPerPeriod { get { return Forecast.Periods[Index].DaysPerPeriod; } }
        public override int MonthsPerPeriod { get { return Forecast.Periods[Index].MonthsPerPeriod; } }
        public override int WeeksPerPeriod { get { return Forecast.Periods[Index].WeeksPerPeriod ; } }

        public override DateTime Date { get { return Forecast.GetDateOf(Index); } }

		public override Frequency Frequency { get { return Forecast.PeriodFrequency; } }

		public override string Label { get { return (Index * DaysPerPeriod).ToString(); } }
		public override string LongLabel { get { return Label; } }
		public override string ShortLabel { get { return Label; } }

		#endregion

		#region Constructors

		public RetentionPaymentProfilePeriod(ForecastEntity parent) :
			base(parent) { }

		public RetentionPaymentProfilePeriod(Node node) :
			base(node) { }

		#endregion
	}
}
