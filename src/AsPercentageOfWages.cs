/*
 * Derives a line as a percentage of gross wages. For a stock addition, each selected wages-expense
 * node's gross wages are converted into the target currency, multiplied by the percentage, rounded
 * and summed. Other lines use the shared percentage-of-data calculation with input sign -1.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class AsPercentageOfWages : AsPercentageOfData<GrossWages>
	{
		protected override int InputSign => -1;

		public AsPercentageOfWages(ForecastEntity parent)
			: base(parent)
		{ }

		public AsPercentageOfWages(Node node)
			: base(node)
		{ }

		public override void Calculate(Currency currency, Budget budget)
		{
			if (BudgetData is AddToStock)
			{
				var balance = BudgetData[currency, budget];
				Derivable select = new TempValueList(Forecast);
				foreach (Node node in SelectedNodes)
				{
					// Nodes of any other type are skipped.
					if (node.NodeType == NodeType.HumanResourcesWagesExpense)
					{
						WagesRecord record = (WagesRecord)node.Entity;
						GrossWages wages = record.GrossWages;
						Derivable temp = new TempValueList(Forecast);

						temp.Copy(wages)
							.Multiply(Calculator.GetConverionRate(wages.Record.Currency, currency))
							.Multiply(Percentage)
							.RoundValues();

						select.Add(temp);
						// The wages record's net profit after transfer is then recalculated in its
						// own currency.
						record.CalculateNetProfitAfterTransfer(wages.Record.Currency, budget);
					}
				}

				Calculator.CalculateBudgetResult(BudgetData, currency, budget, select);
			}
			else
			{
				base.Calculate(currency, budget);
			}
		}
	}
}
