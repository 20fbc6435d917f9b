/*
 * Copies a stock record's AddToStock amount into this derivation's budget data after bringing the
 * selected wage records up to date. Each selected wages record or wages custom report row first
 * recalculates its net profit after transfer, in its own currency. The label is a fixed string.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class TransferFromPnLNetWages : Selectable<NetWages>
    {
        public override string LocalizedLabel
        {
            get
            {
                return "Transfer From Wages";
            }
        }

        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield break;
            }
        }

        public TransferFromPnLNetWages(ForecastEntity parent)
            : base(parent)
        {
        }

        public TransferFromPnLNetWages(Node node)
            : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            foreach (Node node in this.SelectedNodes)
            {
                if (node.NodeType == NodeType.WagesRecord || node.NodeType == NodeType.PnLWagesCustomReportRow)
                {
                    WagesRecord wages = (WagesRecord)node.Entity;
                    wages.CalculateNetProfitAfterTransfer(wages.Currency, budget);
                }
            }

            // CalculateBudgetResult runs with no values, and the budget data is then replaced by
            // the copy below.
            Calculator.CalculateBudgetResult(this.BudgetData, currency, budget, null);

            // The owning record must be either a StockComponentRecord, which is checked first, or
            // a StockRecord.
            if (this.Record is StockComponentRecord)
            {
                this.BudgetData[currency, budget].Copy(((StockComponentRecord)this.Record).AddToStock[currency, budget]);
                return;
            }

            this.BudgetData[currency, budget].Copy(((StockRecord)this.Record).AddToStock[currency, budget]);
        }
    }
}
