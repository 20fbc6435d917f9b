/*
 * Base for the trade debtors and creditors system records. Calculate derives the opening balance
 * from the opening cash flow and adds the opening cash flow to the grouped cash flow. It then
 * seeds the trade balance's opening from that balance plus each grouped record's own opening
 * balance. Finally it hands over to the subclass's CalculateTradeBalance.
 */
using Dalrilia.Common;
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    public abstract class SystemTradeBalancesRecord : SystemRecord
    {
        public abstract BudgetData OpeningCashFlow { get; }
        public abstract BudgetData OpeningBalance { get; }
        public abstract BudgetData GrossInvoices { get; }
        public abstract BudgetData GroupedCashFlow { get; }
        public abstract BudgetData GrossCashFlow { get; }
        public abstract BudgetData TradeBalance { get; }

        protected abstract void CalculateTradeBalance(Currency currency, Budget budget);
        public override IEnumerable<BudgetData> DisplayedBudgetData => new BudgetData[] { OpeningCashFlow, OpeningBalance, GrossInvoices, GrossCashFlow, TradeBalance };
        public override IEnumerable<BudgetData> MoreDisplayedBudgetData => DisplayedBudgetData;
        public virtual IEnumerable<NodeType> ReceivableDerivationTypes => new NodeType[] { NodeType.TradeBalances };

        public SystemTradeBalancesRecord(ForecastEntity parent) : base(parent) { }
        public SystemTradeBalancesRecord(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            Forecast.ClearCalculatedResultValueCache(NodeId, budget.NodeId, currency.NodeId);
            base.Calculate(currency, budget);

            if (IsConsolidation)
                return;

            // The opening balance is the opening cash flow negated, built from the first data
            // period, so an opening receipt of 300 gives -300.
            OpeningBalance[currency, budget].Copy(new TempValueList(OpeningCashFlow[currency, budget], OpeningCashFlow.Forecast.FirstDataPeriodIndex).Multiply(-1));

            // For actual budgets, the opening carries over from the record's own OpeningBalance
            // figure.
            if (budget.BudgetType == NodeType.Actual)
                OpeningBalance[currency, budget].Opening = OpeningBalance.Opening;

            GrossCashFlow[currency, budget].Sum(GroupedCashFlow[currency, budget], OpeningCashFlow[currency, budget]);
            // The trade balance starts from the opening balance and the records' own openings
            // (received or paid in the grouped cash flow), so this must be set before
            // CalculateTradeBalance runs.
            TradeBalance[currency, budget].Opening = OpeningBalance[currency, budget].Opening + Forecast.Node.GetNodesOfType(((QueryBudgetData)GroupedCashFlow).BudgetDataToSum.ToArray())
                .Sum(n => ((PnLRecord)n.ForecastEntity.Record).TradeBalance[currency, budget][-1]);

            CalculateTradeBalance(currency, budget);
        }
    }
}
