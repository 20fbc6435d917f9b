/*
 * Moves the stock component record's AddToStock amount onto the sales P&L record chosen in the
 * selection. For a selected sales target, the amount is converted from the usage record's
 * currency, rounded, added to the result and subtracted from that record's stock usage. An
 * unselected sales target gets a reset list instead. Each affected usage and P&L record is
 * recalculated straight away, and the collected total goes to Calculator.CalculateBudgetResult.
 * Multi-select is off.
 */
using Dalrilia.Common;
using System.Collections.Generic;
namespace Dalrilia.Model
{
    public class DrawFromStock : Selectable<ToFromRecords>
    {
        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield break;
            }
        }

        public override bool allowMultiSelect
        {
            get
            {
                return false;
            }
        }

        public DrawFromStock(ForecastEntity parent)
            : base(parent)
        {
        }

        public DrawFromStock(Node node)
            : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            _ = this.BudgetData[currency, budget];

            Derivable valueList = new TempValueList(this.Forecast);
            // The owning record must be a StockComponentRecord; its AddToStock data is the amount
            // drawn.
            BudgetData addToStockData = (this.Record as StockComponentRecord).AddToStock;
            foreach (Referenceable reference in this.Selection.References)
            {
                Node node = reference.TargetNode;
                if (node != null && node.Entity is PnLRecord)
                {
                    #region Add value
                    // Only sales records and sales stock custom report rows are acted on; other
                    // P&L node types are passed over.
                    if (node.NodeType == NodeType.SalesRecord || node.NodeType == NodeType.PnLSalesStockCustomReportRow)
                    {
                        if (reference.IsSelected)
                        {
                            PnLRecord pnl = node.Entity as PnLRecord;
                            StockUsage usage = pnl.NetProfit as StockUsage;

                            Derivable calcValue = new TempValueList(this.Forecast);
                            // Example: an AddToStock of 100, held in a record with another
                            // currency at a rate of 1.2, gives 120 after rounding. That 120 is
                            // added to the result and subtracted from the usage.
                            calcValue.Copy(addToStockData.Multiply(Calculator.GetConverionRate(usage.Record.Currency, currency)).RoundValues());
                            valueList.Add(calcValue);
                            // The usage is recalculated first, then the P&L's to/from stock usage,
                            // then the P&L itself, so each step reads the updated usage.
                            usage[currency, budget].Subtract(calcValue);
                            usage.Calculate(false);

                            pnl.CalculateToFromStockUsage(currency, budget);
                            pnl.Calculate(false);
                        }
                    }
                    #endregion

                    if (node.NodeType == NodeType.SalesRecord || node.NodeType == NodeType.PnLSalesStockCustomReportRow)
                    {
                        if (!reference.IsSelected)
                        {
                            PnLRecord pnl = node.Entity as PnLRecord;
                            StockUsage usage = pnl.NetProfit as StockUsage;
                            
                            Derivable calcValue = new TempValueList(this.Forecast);
                            // Unselected sales targets still go through the same subtract and
                            // recalculation steps, using the reset list.
                            calcValue.Reset();
                            valueList.Add(calcValue);
                            usage[currency, budget].Subtract(calcValue);
                            usage.Calculate(false);

                            pnl.CalculateToFromStockUsage(currency, budget);
                            pnl.Calculate(false);
                        }
                    }
                }
            }

            Calculator.CalculateBudgetResult(this.BudgetData, currency, budget, valueList);

        }
        
    }
}
