/*
 * Defines concrete budget lines for stock, capital, profit, dividend and provisioning records.
 * Most only override flags (IsBalance, ActualsMode, Display, IsConsolidation), the node types a
 * query line sums, or the valid derivation types. TotalCapitalBalance copies an entered opening
 * onto the record's TotalActualCapitalBalance. NetProvisioning on a bad debts record turns a
 * balance entered after the actuals into a NewProvisioning entry.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;
using System.Collections.Generic;
 
using System.Linq.Expressions;

namespace Dalrilia.Model
{
	public abstract class StockBudgetData : BudgetData
	{
		public virtual Stock Stock => (Stock)ParentEntity;

		public StockBudgetData(ForecastEntity parent) : base(parent) { }
		public StockBudgetData(Node node) : base(node) { }
	}

	public class StockComponentAddToStock : AddToStock
	{
		/// <summary>
		/// A component's stock is the stock made record, not its parent entity.
		/// </summary>
		public override Stock Stock => ((StockComponentRecord)ParentEntity).StockMadeRecord;

		public StockComponentAddToStock(ForecastEntity parent) : base(parent) { }
		public StockComponentAddToStock(Node node) : base(node) { }
	}

	public class TotalCapitalTransferBalance : QueryBudgetData
	{
		public override bool SumOpening => false;

		public override IEnumerable<NodeType> BudgetDataToSum => new NodeType[] { NodeType.CapitalTransferInOut };

		public TotalCapitalTransferBalance(ForecastEntity parent) : base(parent) { }
		public TotalCapitalTransferBalance(Node node) : base(node) { }
	}

	public class TotalCapitalBalance : ForecastQueryBudgetDataEnterOpening
	{
		public override ActualsMode ActualsMode => ActualsMode.RetainedEarnings;
		public override bool IsBalance => true;

		/// <summary>
		/// The capital balance sums both the cash and transfer in/out lines.
		/// </summary>
		public override IEnumerable<NodeType> BudgetDataToSum => new NodeType[] { NodeType.CapitalCashInOut, NodeType.CapitalTransferInOut };

		public TotalCapitalBalance(ForecastEntity parent) : base(parent) { }
		public TotalCapitalBalance(Node node) : base(node) { }

		public override void SetActualFromDialog(Currency currency, int index, decimal value, bool calculate = false)
		{
			base.SetActualFromDialog(currency, index, value, calculate);

            // the "Balance of total actual capital" has an opening balance set (through the dialog)
            // we need to set the actual opening to the same balance so it detected as in and not changed
            var bal = ((CapitalRecord)ParentEntity).TotalActualCapitalBalance;
            // Only an opening entry is mirrored, into the Budget, RollingBudget and every what-if
            // budget of the actual capital balance.
            if (index == -1)
            {
                bal[currency, Forecast.Budget][index] = value;
                bal[currency, Forecast.RollingBudget][index] = value;
                foreach (var wibudget in Forecast.WhatIfBudgets)
                {
                    bal[currency, wibudget][index] = value;
                }
            }
        }
	}

	public class TotalCapitalCashBalance : QueryBudgetData
	{
		public override bool SumOpening => false;

		public override IEnumerable<NodeType> BudgetDataToSum => new NodeType[] { NodeType.CapitalCashInOut };

		public TotalCapitalCashBalance(ForecastEntity parent) : base(parent) { }
		public TotalCapitalCashBalance(Node node) : base(node) { }
	}

	/// <summary>
	/// Same types as NetProfitBeforeTax plus the income tax (ProvisionalTax).
	/// </summary>
	public class NetProfitAfterTax : ForecastQueryBudgetData
	{
		public static readonly NodeType[] NodeTypes = new[] { NodeType.NetSales, NodeType.NetCosts, NodeType.GrossWages, NodeType.TotalOtherExpenses, NodeType.TotalProfitForEntity, NodeType.TotalBankInterestReceived, NodeType.InvestmentIncome,
			NodeType.TotalBankOverdraftInterest, NodeType.Interest, NodeType.FinanceInterest, NodeType.ProvisionalTax, NodeType.Depreciation, NodeType.GainLossOnSale, NodeType.StockUsage, NodeType.NewProvisioning};

		/// <summary>
		/// Returns the same static array on each call.
		/// </summary>
		public override IEnumerable<NodeType> BudgetDataToSum => NodeTypes;

		public NetProfitAfterTax(ForecastEntity parent) : base(parent) { }
		public NetProfitAfterTax(Node node) : base(node) { }
	}

	public class AllStockOnHand : ForecastQueryBudgetData
	{
		public override IEnumerable<NodeType> BudgetDataToSum
		{
			get
			{
				yield return NodeType.TotalStockOnHandValue;
			}
		}

		public AllStockOnHand(ForecastEntity parent) : base(parent) { }
		public AllStockOnHand(Node node) : base(node) { }
	}

	public class TotalGrossPaymentsGrouped : ForecastQueryBudgetDataCalculatedOpening
	{
		public override Display Display => Display.Total;

		public override IEnumerable<NodeType> BudgetDataToSum => new NodeType[] { NodeType.GrossPaymentsGrouped };

		public TotalGrossPaymentsGrouped(ForecastEntity parent) : base(parent) { }
		public TotalGrossPaymentsGrouped(Node node) : base(node) { }
	}

	public class TotalGrossReceiptsGrouped : ForecastQueryBudgetDataCalculatedOpening
	{
		public override IEnumerable<NodeType> BudgetDataToSum => new NodeType[] { NodeType.GrossReceiptsGrouped };

		public TotalGrossReceiptsGrouped(ForecastEntity parent) : base(parent) { }
		public TotalGrossReceiptsGrouped(Node node) : base(node) { }
	}

	public class NetDividendAccrual : NetProvisioning
	{
		/// <summary>
		/// Turning off IsConsolidation makes Result always read the per-currency budget result
		/// instead of a ConsolidatedResult.
		/// </summary>
		public override bool IsConsolidation => false;

		public NetDividendAccrual(BudgetData parent) : base(parent) { }
		public NetDividendAccrual(Node node) : base(node) { }
	}

	public class DividendPaid : WriteOff
	{
		public override bool IsConsolidation => false;

		public override IEnumerable<NodeType> ValidDerivationTypes
		{
			get
			{
				yield return NodeType.TotalDividendAccrual2;
			}
		}

		public DividendPaid(BudgetData parent) : base(parent) { }
		public DividendPaid(Node node) : base(node) { }
	}

	public class NewDividendAccrual : NewProvisioning
	{
		public override bool IsConsolidation => false;

		public override IEnumerable<NodeType> ValidDerivationTypes
		{
			get
			{
				// Order matters, because DefaultDerivationType takes the first listed type that
				// builds as a derivation.
				yield return NodeType.TotalDividendAccrual2;
				yield return NodeType.TotalLastPeriodDividendAccrualForTaxRecord;
				yield return NodeType.TotalDividendAccrualForTaxRecord;
			}
		}

		public NewDividendAccrual(BudgetData parent) : base(parent) { }
		public NewDividendAccrual(Node node) : base(node) { }
	}

	public class NetProvisioning : DerivedBudgetData
	{
		public override ActualsMode ActualsMode => ActualsMode.RetainedEarnings;
		public override bool IsBalance => true;

		public NetProvisioning(ForecastEntity parent) : base(parent) { }
		public NetProvisioning(Node node) : base(node) { }

		public override void SetActualFromDialog(Currency currency, int index, decimal value, bool calculate = false)
		{
			// For bad debts after the actuals, the entered value is a balance: opening 100 plus
			// earlier movements of 20 gives 120, so entering 150 makes a movement of 30, and with
			// a write-off of 10, NewProvisioning gets 40 without calculating; the base method then
			// stores the balance as well.
			if (ParentEntity is BadDebtsRecord && index > -1 && index > Forecast.CurrentActualsIndex)
			{
				var balance = this[currency, Forecast.CurrentBudget][-1];
				for (int i = 0; i < index; i++)
					balance += this[currency, Forecast.CurrentBudget][i];
				var movement = value - balance;
				var record = (BadDebtsRecord)ParentEntity;
				record.NewProvisioning.SetActualFromDialog(currency, index, movement + record.WriteOff[currency, Forecast.CurrentBudget][index], false);
			}
			base.SetActualFromDialog(currency, index, value, calculate);
		}
	}

	public class NewProvisioning : BudgetData
	{
		public override ActualsMode ActualsMode => ActualsMode.RetainedEarnings;

		public override IEnumerable<NodeType> ValidDerivationTypes => ((ProvisioningRecord)Record).NewProvisionDerivationTypes;

		public NewProvisioning(ForecastEntity parent) : base(parent) { }
		public NewProvisioning(Node node) : base(node) { }
	}

	public class ProvisionalTax : NewProvisioning
	{
		public override bool IsConsolidation => false;

		/// <summary>
		/// ManuallyEntered comes first, so it is the default type for provisional tax.
		/// </summary>
		public override IEnumerable<NodeType> ValidDerivationTypes => new NodeType[] { NodeType.ManuallyEntered, NodeType.TotalDividendAccrual2, NodeType.TotalDividendAccrualForTaxRecord, NodeType.AsPercentageOfProfit };

		public ProvisionalTax(ForecastEntity parent) : base(parent) { }
		public ProvisionalTax(Node node) : base(node) { }
	}

	public class NetProvisioningTax : NetProvisioning
	{
		public override bool IsConsolidation => false;

		public NetProvisioningTax(ForecastEntity parent) : base(parent) { }
		public NetProvisioningTax(Node node) : base(node) { }
	}

	public class WriteOff : BudgetData
	{
		public override ActualsMode ActualsMode => ActualsMode.Movement;

		public override IEnumerable<NodeType> ValidDerivationTypes
		{
			get
			{
				// General provision write-offs allow only TotalDividendAccrual2, while other
				// records also allow TotalBadDebts and TotalDividendAccrualForTaxRecord.
				if (Record is GeneralProvisionRecord)
					return new NodeType[] { NodeType.TotalDividendAccrual2 };
				return new NodeType[] { NodeType.TotalBadDebts, NodeType.TotalDividendAccrual2, NodeType.TotalDividendAccrualForTaxRecord };
			}
		}

		public WriteOff(ForecastEntity parent) : base(parent) { }
		public WriteOff(Node node) : base(node) { }
	}
}
