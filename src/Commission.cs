/*
 * Budget data shown as input data, derived from sales per employee, a value as of the employee
 * count, a revenue percentage, fixed plus revenue percentage, or a formula.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class Commission : BudgetData
    {
		public override Display Display
		{
			get
			{
				return Display.InputData;
			}
		}


		public override IEnumerable<NodeType> ValidDerivationTypes
		{
			get
			{
				yield return NodeType.CalculateFromSalesPerEmployee;
				yield return NodeType.CalculateFromValueAsOfNumberOfEmployees;
				yield return NodeType.CalculateFromRevenuePercentage;
				yield return NodeType.CalculateFromFixedPlusRevenuePercentage;
				yield return NodeType.FormulaData;
			}
		}

		public Commission(ForecastEntity parent)
			: base(parent)
		{

		}

		public Commission(Node node)
			: base(node)
		{

		}

		public override void Calculate(bool calculateParent = true)
		{
            // Runs the derivation with calculateParent false first, so its values exist before
            // base.Calculate runs with the caller's flag.
            Derivation.Calculate(false);
			base.Calculate(calculateParent);
		}
    }
}
