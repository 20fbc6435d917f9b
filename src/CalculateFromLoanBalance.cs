/*
 * Another yes/no option labelled with the localized "Calculate As Balance" text; it carries no
 * behaviour of its own beyond BooleanOption.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class CalculateFromLoanBalance : BooleanOption
	{
		public override string LocalizedLabel { get { return Localization.GetLocalizedLabel("Calculate As Balance"); } }

		#region Constructors
		public CalculateFromLoanBalance(ForecastEntity parent) :
			base(parent) { }

		public CalculateFromLoanBalance(Node node) :
			base(node) { }
		#endregion
	}
}
