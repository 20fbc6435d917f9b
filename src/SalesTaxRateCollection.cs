/*
 * ZeroSalesTaxRate is a fixed rate of 0 over a single period that cannot be edited or deleted.
 * SalesTaxRateCollection holds a region's sales tax rates and adds a Clone that accepts only
 * another SalesTaxRateCollection and forwards it to the base.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public class ZeroSalesTaxRate : SalesTaxRate
	{
		public override bool CanDelete { get { return false; } }

		public override int EndIndex
		{
			// An EndIndex of 0 limits the rate to one period.
			get { return 0; }
		}
		public override bool AllowValueEntry { get { return false; } }
		public override decimal DefaultValue { get { return 0; } }

		public ZeroSalesTaxRate(ForecastEntity parent) : base(parent) { }

		public ZeroSalesTaxRate(Node node) : base(node) { }
	}

	public class SalesTaxRateCollection : ClonableCollection<SalesTaxRate>
	{
		public SalesTaxRateCollection(ForecastEntity parent) : base(parent) { }

		public SalesTaxRateCollection(Node node) : base(node) { }

		public new void Clone(SalesTaxRateCollection other)
		{
			base.Clone(other);
		}
	}
}
