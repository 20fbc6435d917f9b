/*
 * Amount series of sales per employee that does not allow entry of a total.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class SalesPerEmployee : Amount
	{
		public override bool AllowTotalEntry { get { return false; } }

		public SalesPerEmployee(ForecastEntity parent)
			: base(parent)
		{

		}

		public SalesPerEmployee(Node node)
			: base(node)
		{

		}
    }
}
