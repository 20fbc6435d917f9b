/*
 * Derives a line as a percentage of net sales. When the derived line is net costs, every selected
 * node's net sales is multiplied by the percentage and the combined sign, then summed and rounded.
 * Other lines use the shared percentage-of-data calculation.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class AsPercentageOfSales : AsPercentageOfData<NetSales>
	{
		protected override int InputSign => 1;

		public AsPercentageOfSales(ForecastEntity parent)
			: base(parent) { }

		public AsPercentageOfSales(Node node)
			: base(node) { }

		public override void Calculate(Currency currency, Budget budget)
		{
			if (BudgetData is NetCosts)
			{
				var balance = BudgetData[currency, budget];
				Derivable select = new TempValueList(Forecast);
				foreach (Node node in SelectedNodes)
				{
					if (node.NodeType == NodeType.Sales)
					{
						PnLRecord record = (PnLRecord)node.Entity;
						NetSales sales = (NetSales)record.NetProfit;
						Derivable temp = null;
						// All three conditions must hold to use the what-if result; otherwise the
						// stored sales values are used.
						if (Forecast.WhatIfsSelected && budget.IsWhatIfable && Record.IsWhatIfable)
						{
							temp = new TempValueList(sales.WhatIfResult);
						}
						else
						{
							temp = new TempValueList(sales);
						}
						temp.Multiply(Percentage).Multiply(ResultSign * InputSign);

						// The record's what-if multiplier applies only to sales-type nodes.
						if (budget.IsWhatIfable && Record.IsWhatIfable)
						{
							temp.Multiply(((WhatIfable)Record).TotalWhatIfMultiplier[budget]);
						}
						select.Add(temp);
					}
					else
					{
						// Non-sales nodes are still cast to profit-and-loss records and take the
						// plain sales values, with no what-if result or multiplier.
						NetSales sales = (NetSales)((PnLRecord)node.Entity).NetProfit;
						select.Add(new TempValueList(sales).Multiply(Percentage)
									.Multiply(ResultSign * InputSign));
					}
				}

				Calculator.CalculateBudgetResult(BudgetData, currency, budget, select.RoundValues());
			}
			else
			{
				base.Calculate(currency, budget);
			}
		}
	}
}
