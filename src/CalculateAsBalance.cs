/*
 * A yes/no option shown under the localized label "Calculate As Balance"; its stored state and
 * behaviour come from BooleanOption.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class CalculateAsBalance : BooleanOption
	{
		#region Constructors
		public CalculateAsBalance(ForecastEntity parent)
			: base(parent) { }

		public CalculateAsBalance(Node node)
			: base(node) { }
		#endregion

		public override string LocalizedLabel
		{
			get { return Localization.GetLocalizedLabel("Calculate As Balance"); }
		}
	}
}
