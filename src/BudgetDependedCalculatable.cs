/*
 * Base for entities whose values are worked out once per currency and budget pair: subclasses
 * supply the currency and budget sets and the per-pair calculation, and the parameterless
 * Calculate hands all of them to Calculator before running the base calculation.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public abstract class BudgetDependedCalculatable : ForecastEntity
	{
		#region Abstract properties

		public abstract IEnumerable<Currency> Currencies { get; }
		public abstract IEnumerable<Budget> Budgets { get; }

		#endregion

		#region Constructors

		public BudgetDependedCalculatable(ForecastEntity parent) :
			base(parent) { }

		public BudgetDependedCalculatable(Node node) :
			base(node) { }

		#endregion

		#region Abstract methods

		public abstract void Calculate(Currency currency, Budget budget);

		#endregion

        public override void Calculate(bool calculateParent = true)
		{
			Calculator.Calculate(this, Currencies, Budgets);
			base.Calculate(calculateParent);
		}
	}
}
