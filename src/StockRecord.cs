/*
 * Models stock bought under the record's own profit-and-loss lines, using grouped lists for gross
 * invoices, gross payments and trade creditors. Stock usage is the profit figure, and additions to
 * stock are the net invoices and taxable base. Calculate fills StockToFrom with the negated usage
 * when usage comes from ToFromRecords. CalculateInvoices derives additions, has the calculator
 * work out the stock balance, and zeroes tax, gross invoices and trade balance when additions are
 * a percentage of wages. The record offers no record options and no daily receipt list.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class StockRecord : PnLRecord, Stock, Payable, ReceivableDerivable, ICanImportValuesFromClipboard
    {
        #region Display
        public override Display Display
        {
            get { return Common.Display.Value; }
        }
        public IEnumerable<NodeType> AddToStockDerivationTypes
        {
            get
            {
                // With usage from sales units, eight types are offered. Otherwise there are five
                // value-based types plus SupplyChainValueListLink, which is offered only in this
                // non-sales-units case.
                if(StockUsage.Derivation is Model.SalesUnits)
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
                    yield return NodeType.SupplyChainValueListLink;
                }
            }
        }
        public override IEnumerable<Option> RecordOptions
        {
            get
            {
                // This returns an empty array, so no record options appear.
                return new Option[] { };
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
                        NetProfit,
                        NetInvoices,
                        StockBalance,
                        TaxInvoiced,
                        GrossInvoices,
                        GrossCashFlow,
                        TaxReceived,
                        NetCashFlow,
                        TradeBalance,
                        StockToFrom,
                        DailyCashFlowPayment
                    };
            }
        }
        /// <summary>
        /// Receivables may come only from percentage, target-met, waterfall or link derivations.
        /// </summary>
        public override IEnumerable<NodeType> ReceivableDerivationTypes
        {
            get
            {
                yield return NodeType.PercentOfAnotherRecord;
                yield return NodeType.PercentOfTargetMetDerivation;
                yield return NodeType.PercentWaterFallDerivation;
                yield return NodeType.LinkDerivation;
            }
        }
        #endregion

        #region Child Nodes
        #region ChildNode Data
        /// <summary>
        /// Stock usage serves as the record's net profit, and RecordListData also reads usage.
        /// </summary>
        public override BudgetData NetProfit { get { return StockUsage; } }
        public override BudgetData NetProfitAfterTransfer { get { return GetChild<Model.NetCostsLessTransferToStock>(); } }
        public override BudgetData Transfer { get { return GetChild<Model.TransferToStock>(); } }
        public BudgetData StockToFrom { get { return GetChild<Model.StockToFrom>(); } }

        public BudgetData StockUsage { get { return GetChild<Model.StockUsage>(); } }
        public BudgetData AddToStock { get { return GetChild<Model.AddToStock>(); } }
        public BudgetData NetInvoices { get { return AddToStock; } }
        public override BudgetData Taxable { get { return NetInvoices; } }
        public BudgetData StockBalance { get { return GetChild<Model.StockOnHand>(); } }
        public BudgetData StockObsoleted { get { return GetChild<Model.StockObsoleted>(); } }
        public BudgetData StockWriteOff { get { return GetChild<Model.StockWriteOff>(); } }
        public override BudgetData TaxInvoiced { get { return GetChild<Model.TaxInvoicedCosts>(); } }
        public override BudgetData Gross { get { return GrossInvoices; } }
        /// <summary>
        /// Grouped variants are used for gross invoices, gross cash flow and trade balance.
        /// </summary>
        public override BudgetData GrossInvoices { get { return GetChild<Model.GrossCostsInvoicesGrouped>(); } }
        public override BudgetData GrossCashFlow { get { return GetChild<Model.GrossPaymentsGrouped>(); } }
        public override BudgetData DailyCashFlowReceipt { get { return null; } }
        public override BudgetData DailyCashFlowPayment { get { return GetChild<Model.DailyCashFlowPayments>(); } }
        public override BudgetData NetCashFlow { get { return GetChild<Model.NetPayments>(); } }
        public override BudgetData TaxReceived { get { return GetChild<Model.TaxPaidCosts>(); } }
        public override BudgetData TradeBalance { get { return GetChild<Model.TradeCreditorsGrouped>(); } }
        public BudgetData PayableInvoices { get { return GrossInvoices; } }
        public BudgetData PayableBalance { get { return TradeBalance; } }
        #endregion
        #region Related Records
        internal override IEnumerable<SystemRecord> RelatedSystemRecords
        {
            get
            {
                // The obsolete-stock record is related only while its provisioning is
                // system-derived; otherwise nothing is yielded.
                if (Forecast.ObsoleteStockRecord.NewProvisioning.DerivationType == NodeType.SystemValueDerivation)
                    yield return Forecast.ObsoleteStockRecord;
            }
        }
        #endregion
        #endregion

        #region Constructors
        public StockRecord(ForecastEntity parent)
            : base(parent)
        { }

        public StockRecord(Node node)
            : base(node)
        { }
        #endregion

        #region Cashflow Support
        public BudgetData RecordListData { get { return StockUsage; } }
        #endregion
        public override void Calculate(Currency currency, Budget budget)
        {
            base.Calculate(currency, budget);

            // StockToFrom is cleared on every run, so it stays zero unless usage is derived from
            // ToFromRecords. In that case it holds the negated usage: usage of 30 in a period
            // gives -30.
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

            // Additions are derived after the inherited invoice step and before the stock balance
            // is calculated.
            NetInvoices.Derivation.Calculate(currency, budget);

            Calculator.StockBalance(this, currency, budget);

            // When additions are a percentage of wages, tax invoiced, gross invoices and trade
            // balance are set to 0 in every period from the forecast's first data period up to and
            // including NumberOfPeriods. This happens after the stock balance has already been
            // worked out.
            if (AddToStock.Derivation is Model.AsPercentageOfWages)
            {
                for (int i = Forecast.FirstDataPeriodIndex; i <= Forecast.NumberOfPeriods; i++)
                {
                    ((ValueList)TaxInvoiced)[i] = 0;
                    ((ValueList)GrossInvoices)[i] = 0;
                    ((ValueList)TradeBalance)[i] = 0;
                }
            }
        }
    }
}
