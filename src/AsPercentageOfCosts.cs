/*
 * Derives a line as a percentage of net costs. For a stock addition, each selected
 * establishment-cost, expense or expense-recovery node's net costs are converted into the target
 * currency, multiplied by the percentage, rounded and summed, with no sign applied. Other lines
 * use the shared calculation with input sign -1.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class AsPercentageOfCosts : AsPercentageOfData<NetCosts>
	{
		protected override int InputSign => -1;

		public AsPercentageOfCosts(ForecastEntity parent)
			: base(parent)
		{ }

		public AsPercentageOfCosts(Node node)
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
					// Nodes of any other type are skipped and add nothing to the total.
					if (node.NodeType == NodeType.CostsEstablishment
						|| node.NodeType == NodeType.CostsExpense
						|| node.NodeType == NodeType.RevenueExpenseRecovery)
					{
						PnLRecord record = (PnLRecord)node.Entity;
						NetCosts costs = (NetCosts)record.NetProfit;
						Derivable temp = new TempValueList(Forecast);

						temp.Copy(costs)
							.Multiply(Calculator.GetConverionRate(costs.Record.Currency, currency))
							.Multiply(Percentage)
							.RoundValues();

						select.Add(temp);
						// The source record's net profit after transfer is then recalculated in
						// its own currency.
						record.CalculateNetProfitAfterTransfer(costs.Record.Currency, budget);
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
