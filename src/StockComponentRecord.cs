/*
 * Models one component cost that feeds a made-stock item. The component sits in a StockComponents
 * collection and reaches that collection's StockMadeRecord through its parent. Calculate runs the
 * inherited cost calculation and then recalculates the owning made record. It clears the invoice,
 * tax, cash and trade lists when cash flow or additions are linked to other records by selection.
 */
using System.Collections.Generic;
using System.Linq;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class StockComponentRecord : CostsRecord
    {
        #region Display
        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get
            {
                return new List<BudgetData>
                    {
                        AddToStock,
                        TotalAddition,
                        GrossCashFlow
                    };
            }
        }
        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                return new List<BudgetData>
                    {
                        AddToStock,
                        TotalAddition,
                        TaxInvoiced,
                        GrossInvoices,
                        GrossCashFlow,
                        TaxReceived,
                        NetCashFlow,
                        TradeBalance
                    };
            }
        }
        #endregion

        #region Child Nodes
        #region ChildNode Data
        public override IEnumerable<NodeType> ReceivableDerivationTypes
        {
            get
            {
                yield return NodeType.PercentOfAnotherRecord;
                yield return NodeType.PercentOfTargetMetDerivation;
                yield return NodeType.PercentWaterFallDerivation;
                yield return NodeType.LinkDerivation;
                yield return NodeType.ToFrom;
                yield return NodeType.ToFrom2;
                yield return NodeType.ToFrom3;
            }
        }
        public override BudgetData NetProfitAfterTransfer { get { return GetChild<Model.NetCostLessTransferToStockForComponent>(); } }
        /// <summary>
        /// The parent entity is expected to be a StockComponents collection; the cast throws if it
        /// is anything else.
        /// </summary>
        public StockComponents StockComponentCollection { get { return (StockComponents)ParentEntity; } }
        public Stock StockMadeRecord { get { return StockComponentCollection.StockMadeRecord; } }

        public BudgetData AddToStock { get { return GetChild<Model.StockComponentAddToStock>(); } }
        public BudgetData TotalAddition { get { return AddToStock.GetChild<Model.TotalAdditions>(); } }
        public override BudgetData NetProfit { get { return AddToStock; } }
        #endregion
        #endregion
        public StockComponentRecord(StockComponents parent)
            : base(parent)
        {
            // A new component starts with the same sales tax rate as the made record it belongs
            // to.
            SalesTaxRateNodeId = parent.StockMadeRecord.SalesTaxRateNodeId;
        }

        public StockComponentRecord(Node node)
            : base(node)
        {
        }

        /// <summary>
        /// A sales tax rate change recalculates the component through Calculate(false), while a
        /// bank change below triggers no recalculation.
        /// </summary>
        internal override void CalculateOnSalesTaxRateChanged() { Calculate(false); }

        internal override void CalculateOnBankChanged() { }
        public override void Calculate(Currency currency, Budget budget)
        {
            base.Calculate(currency, budget);

            // The owning made record is recalculated each time a component is, after the
            // component's own values have been set.
            StockComponentCollection.StockMadeRecord.Calculate(currency, budget);
            // For any of the three ToFrom cash-flow derivations with at least one selected node,
            // the record's own invoice, tax, cash and trade lists are cleared; with nothing
            // selected, they are kept.
            if (GrossCashFlow.DerivationType == NodeType.ToFrom || GrossCashFlow.DerivationType == NodeType.ToFrom2 || GrossCashFlow.DerivationType == NodeType.ToFrom3)
            {
                if (((ISelectable)GrossCashFlow.Derivation).SelectedNodeIds.Count() > 0)
                {
                    ResetBudgetData(currency, budget);
                }
            }

            // The same clearing happens when additions come from a value-list derivation with at
            // least one selection.
            if (AddToStock.DerivationType == NodeType.ValueListDerivation && ((ISelectable)AddToStock.Derivation).SelectedNodeIds.Count() > 0)
            {
                ResetBudgetData(currency, budget);
            }
        }

        /// <summary>
        /// Six lists are reset: gross invoices, tax invoiced, tax received, net cash flow, trade
        /// balance and gross cash flow. AddToStock and TotalAddition are left untouched.
        /// </summary>
        private void ResetBudgetData(Currency currency, Budget budget)
        {
            GrossInvoices[currency, budget].Reset();
            TaxInvoiced[currency, budget].Reset();
            TaxReceived[currency, budget].Reset();
            NetCashFlow[currency, budget].Reset();
            TradeBalance[currency, budget].Reset();
            GrossCashFlow[currency, budget].Reset();
        }
    }

}
