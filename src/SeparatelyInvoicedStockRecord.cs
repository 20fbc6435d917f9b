/*
 * Models stock bought on separate invoices. Stock usage is the record's profit figure, additions
 * to stock are its net invoices and taxable base, and purchases are carried to trade creditors.
 * Calculate runs the inherited calculation and then fills the stock to/from list, while
 * CalculateInvoices derives additions to stock before the calculator works out the stock balance.
 * The record only pays out, so it has no daily receipt list, and it brings the obsolete-stock
 * system record into its related records when that record's provisioning is system-derived.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class SeparatelyInvoicedStockRecord : SeparatelyInvoicedPnLRecord, Stock, Payable, ReceivableDerivable
    {
        #region Display
        /// <summary>
        /// Display is always Value for this record.
        /// </summary>
        public override Display Display
        {
            get { return Common.Display.Value; }
        }
        public IEnumerable<NodeType> AddToStockDerivationTypes
        {
            get
            {
                // When usage is derived from sales units, three unit-based ways to add stock are
                // offered alongside the five value-based ones; otherwise only the five value-based
                // types apply.
                if (StockUsage.Derivation is Model.SalesUnits)
                {
                    yield return NodeType.PercentOfAnotherRecord;
                    yield return NodeType.StockDaysCoverDerivation;
                    yield return NodeType.StockMinimumLevelDerivation;
                    yield return NodeType.ValueDerivation;
                    yield return NodeType.UnitsDerivation;
                    yield return NodeType.SalesUnitsToValueDerivation;
                    yield return NodeType.UnitsAndPriceDerivation;
                    yield return NodeType.LinkDerivation;
                }
                else
                {
                    yield return NodeType.PercentOfAnotherRecord;
                    yield return NodeType.StockDaysCoverDerivation;
                    yield return NodeType.StockMinimumLevelDerivation;
                    yield return NodeType.ValueDerivation;
                    yield return NodeType.LinkDerivation;
                }
            }
        }
        public override IEnumerable<Option> RecordOptions
        {
            get
            {
                // The trade-creditors opening entry is the single record option yielded here.
                yield return GetChild<TradeCreditorsOpeningEntry>();
            }
        }
        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get
            {
                return new List<BudgetData>
                    {
                        NetProfit,
                        NetInvoices,
                        StockBalance,
                        GrossCashFlow,
                        TradeBalance
                    };
            }
        }
        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                return new List<BudgetData>
                    {
                        NetProfit,
                        NetInvoices,
                        StockBalance,
                        TaxInvoiced,
                        GrossInvoices,
                        GrossCashFlow,
                        TaxReceived,
                        NetCashFlow,
                        TradeBalance,
                        DailyCashFlowPayment
                    };
            }
        }
        #endregion

        #region Child Nodes
        #region ChildNode Data
        public override BudgetData NetProfit { get { return StockUsage; } }
        public override BudgetData NetProfitAfterTransfer { get { return GetChild<Model.NetCostsLessTransferToStock>(); } }
        public override BudgetData Transfer { get { return GetChild<Model.TransferToStock>(); } }
        public BudgetData StockToFrom { get { return GetChild<Model.StockToFrom>(); } }

        public BudgetData StockUsage { get { return GetChild<Model.StockUsage>(); } }
        public virtual BudgetData AddToStock { get { return GetChild<Model.AddToStock>(); } }

        public BudgetData NetInvoices { get { return AddToStock; } }
        public override BudgetData Taxable { get { return NetInvoices; } }
        public BudgetData StockBalance { get { return GetChild<Model.StockOnHand>(); } }
        public BudgetData StockObsoleted { get { return GetChild<Model.StockObsoleted>(); } }
        public BudgetData StockWriteOff { get { return GetChild<Model.StockWriteOff>(); } }
        public override BudgetData TaxInvoiced { get { return GetChild<Model.TaxInvoicedCosts>(); } }
        public override BudgetData NetCashFlow { get { return GetChild<Model.NetPayments>(); } }
        public override BudgetData TaxReceived { get { return GetChild<Model.TaxPaidCosts>(); } }
        public override BudgetData Gross { get { return GrossInvoices; } }
        public override BudgetData GrossInvoices { get { return GetChild<Model.GrossCostsInvoices>(); } }
        public override BudgetData GrossCashFlow { get { return GetChild<Model.GrossPayments>(); } }
        /// <summary>
        /// This is null because the record only pays; its daily cash flow goes through
        /// DailyCashFlowPayment.
        /// </summary>
        public override BudgetData DailyCashFlowReceipt { get { return null; } }
        public override BudgetData DailyCashFlowPayment { get { return GetChild<Model.DailyCashFlowPayments>(); } }
        public override BudgetData TradeBalance { get { return GetChild<Model.TradeCreditors>(); } }
        public BudgetData PayableInvoices { get { return GrossInvoices; } }
        public BudgetData PayableBalance { get { return TradeBalance; } } 
        #endregion
        #region Related Records
        internal override IEnumerable<SystemRecord> RelatedSystemRecords
        {
            get
            {
                // The obsolete-stock record is related only while its NewProvisioning is derived
                // by SystemValueDerivation; any other derivation type yields nothing.
                if (Forecast.ObsoleteStockRecord.NewProvisioning.DerivationType == NodeType.SystemValueDerivation)
                    yield return Forecast.ObsoleteStockRecord;
            }
        }
        #endregion
        #endregion
        public SeparatelyInvoicedStockRecord(ForecastEntity parent)
            : base(parent)
        { }
        public SeparatelyInvoicedStockRecord(Node node) : base(node)
        {
        }
        public override void Calculate(Currency currency, Budget budget)
        {
            base.Calculate(currency, budget);

            // StockToFrom is cleared on every run, so it stays zero unless usage comes from
            // ToFromRecords. In that case it holds the usage negated: usage of 50 in a period
            // gives -50. The negation is built in a temporary list and then copied in.
            StockToFrom[currency, budget].Reset();
            if (StockUsage.Derivation is Model.ToFromRecords)
            {
                var toFrom = new TempValueList(Forecast);
                toFrom.Copy(NetProfit[currency, budget]).Multiply(-1);
                StockToFrom[currency, budget].Copy(toFrom);
            }
        }

        protected override void CalculateInvoices(Currency currency, Budget budget)
        {
            base.CalculateInvoices(currency, budget);

            // Additions to stock are derived here, after the inherited invoice step and before the
            // stock balance is calculated from them.
            NetInvoices.Derivation.Calculate(currency, budget);
            Calculator.StockBalance(this, currency, budget);
        }
    }
}
