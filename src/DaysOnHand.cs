/*
 * Hands the stock days-on-hand calculation to the calculator, passing this derivation. The Stock
 * property casts the record, so reading it throws for a non-stock record.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
	public class DaysOnHand: Derivation
	{
		public Stock Stock => (Stock)Record;
		public Days Days => GetChild<Days>();

		public override IEnumerable<ValueList> Inputs
		{
			get { yield return Days; }
		}

		public DaysOnHand(ForecastEntity parent)
		: base(parent)
		{ }

		public DaysOnHand(Node node)
		: base(node)
		{ }

		public override void Calculate(Currency currency, Budget budget)
		{
			Calculator.DaysOnHand(this, currency, budget);
		}
	}
}
