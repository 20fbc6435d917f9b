/*
 * Sets up budget lines that cannot take typed values and whose only valid derivation type is
 * DurationAbsoluteDerivation. AccruedPrepaidIncome builds on this as a debit balance shown as an
 * amount.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using Dalrilia.Licensing;
using System.Collections.Generic;

namespace Dalrilia.Model
{
	public abstract class DerivedBudgetData : BudgetData
	{
		public override bool AllowValueEntry => false;

		public override IEnumerable<NodeType> ValidDerivationTypes => new[] { NodeType.DurationAbsoluteDerivation };

		public DerivedBudgetData(ForecastEntity parent)
			: base(parent)
		{ }

		public DerivedBudgetData(Node node)
			: base(node)
		{ }

	}

	public class AccruedPrepaidIncome: DerivedBudgetData
	{
		public override Display Display => Display.Amount;

		public override ActualsMode ActualsMode => ActualsMode.Debit;
		/// <summary>
		/// As a balance, values entered through SetActualFromDialog are closing balances turned
		/// into movements.
		/// </summary>
		public override bool IsBalance => true;

		public AccruedPrepaidIncome(ForecastEntity parent)
		: base(parent)
		{ }

		public AccruedPrepaidIncome(Node node)
		: base(node)
		{ }
	}
}
