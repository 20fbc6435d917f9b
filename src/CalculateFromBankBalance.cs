/*
 * A yes/no option that uses the localized "Calculate As Balance" label; apart from that label it
 * adds nothing to BooleanOption.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class CalculateFromBankBalance : BooleanOption
	{
		public override string LocalizedLabel { get { return Localization.GetLocalizedLabel("Calculate As Balance"); } }

		#region Constructors
		public CalculateFromBankBalance(ForecastEntity parent) :
			base(parent) { }

		public CalculateFromBankBalance(Node node) :
			base(node) { }
		#endregion
	}
}
