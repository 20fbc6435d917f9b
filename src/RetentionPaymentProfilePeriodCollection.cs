/*
 * The collection of retention payment profile periods, whose frequency is the forecast's period
 * frequency at the moment it is read.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public class RetentionPaymentProfilePeriodCollection : PeriodCollection<RetentionPaymentProfilePeriod>
	{
		#region Properties

        public override Frequency Frequency { get { return Forecast.PeriodFrequency; } }
		
		#endregion

		#region Constructors

		public RetentionPaymentProfilePeriodCollection(ForecastEntity parent) :
			base(parent) { }

		public RetentionPaymentProfilePeriodCollection(Node node) :
			base(node) { }

		#endregion
	}
}
