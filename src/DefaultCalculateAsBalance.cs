/*
 * A "Calculate As Balance" option that both constructors set to selected after the base
 * constructor runs, including one built from a stored node.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class DefaultCalculateAsBalance : BooleanOption
	{

		public DefaultCalculateAsBalance(ForecastEntity parent)
			: base(parent) { SetAsTrue(); }

		public DefaultCalculateAsBalance(Node node)
			: base(node) { SetAsTrue(); }

		public override string LocalizedLabel
		{
			get { return Localization.GetLocalizedLabel("Calculate As Balance"); }
		}

		private void SetAsTrue()
		{
			IsSelected = true;
		}
	}
}
