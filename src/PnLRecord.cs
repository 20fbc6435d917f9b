/*
 * Shared base for profit-and-loss records: subclasses map the abstract figures to their own child
 * BudgetData, and Calculate fills them for one currency and budget in a fixed order. Net profit is
 * derived first, then invoices, tax on invoices, gross, gross cash flow, trade balance and the tax
 * split of the cash flow, with later steps reading figures set earlier. The type of the record
 * that owns the cash flow chooses whether the daily spread goes to receipts or payments. Records
 * with a Transfer finish with profit after transfer.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public abstract class PnLRecord : WhatIfableRecord, Profitable, Cashable, FormulaSelectable, Copyable, DailyCashFlowReceiptable, DailyCashFlowPaymentable
    {
        public abstract BudgetData NetProfit { get; }
        public abstract BudgetData NetProfitAfterTransfer { get; }
        public abstract BudgetData Transfer { get; }
        public abstract BudgetData TaxInvoiced { get; }
        public abstract BudgetData Gross { get; }
        public abstract BudgetData GrossInvoices { get; }
        public abstract BudgetData GrossCashFlow { get; }
        public abstract BudgetData NetCashFlow { get; }
        public abstract BudgetData TaxReceived { get; }
        public abstract BudgetData TradeBalance { get; }

        public override bool CanHaveDepartment => true;
        public override bool CanChangeSalesTax => true;
        public override bool CanChangeCurrency => true;
        public override IEnumerable<BudgetData> DisplayedBudgetData =>
            new BudgetData[]
            {
                NetProfit,
                GrossCashFlow
            };

        public override IEnumerable<BudgetData> MoreDisplayedBudgetData =>
            new BudgetData[]
            {
                NetProfit,
                TaxInvoiced,
                GrossInvoices,
                GrossCashFlow,
                TaxReceived,
                NetCashFlow,
                TradeBalance,
                DailyCashFlowPayment,
                DailyCashFlowReceipt
            };

        public virtual IEnumerable<NodeType> ReceivableDerivationTypes => new NodeType[] { NodeType.DaysCredit, NodeType.StockSale, NodeType.FutureIncome, NodeType.CapitalAccount };


        public IEnumerable<Derivable> DataToCopy
        {
            get
            {
                yield return NetProfit;
            }
        }

        public virtual BudgetData DailyCashFlowPayment => GetChild<DailyCashFlowPayments>();
        public virtual BudgetData DailyCashFlowReceipt => GetChild<DailyCashFlowReceipts>();

        public virtual BudgetData Taxable => NetProfit;

        public BudgetData FormulaData => NetProfit;

        public PnLRecord(ForecastEntity parent) : base(parent) { }
        public PnLRecord(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            NetProfit.Derivation.Calculate(currency, budget);
            // This hook is empty here, so invoices come only from subclasses that override it; it
            // must run before the tax step reads GrossInvoices.
            CalculateInvoices(currency, budget);
            // Uses the invoices and the taxable amount computed just above, so it cannot move
            // ahead of them.
            Calculator.CalculateTaxInvoiced(GrossInvoices[currency, budget], Taxable[currency, budget], TaxInvoiced[currency, budget], SalesTaxRate);
            CalculateGrossProfit(currency, budget);
            GrossCashFlow.Derivation.Calculate(currency, budget);
            // Needs both invoices and gross cash flow, hence it runs after the cash flow
            // derivation.
            CalculateTradeBalance(currency, budget);
            Calculator.CalculateTaxPaid(GrossCashFlow[currency, budget], NetCashFlow[currency, budget], TaxReceived[currency, budget], SalesTaxRate);

            // The spread target follows the type of the record that owns GrossCashFlow:
            // income-type records fill DailyCashFlowReceipt, cost and stock types fill
            // DailyCashFlowPayment, and any other type gets no daily spread.
            if (GrossCashFlow.Record is IncomeRecord || GrossCashFlow.Record is SeparatelyInvoicedIncomeRecord || GrossCashFlow.Record is AccruedPrepaidIncomeRecord)
                Calculator.CalculateDailyCashFlow(DailyCashFlowReceipt[currency, budget], GrossCashFlow[currency, budget], (int)DCFrequencyId, DayIndex, Dalrilia.Common.Display.Balance);
            else if (GrossCashFlow.Record is CostsRecord || GrossCashFlow.Record is SeparatelyInvoicedCostsRecord || GrossCashFlow.Record is SeparatelyInvoicedStockRecord || GrossCashFlow.Record is AccruedPrepaidCostsRecord || GrossCashFlow.Record is StockRecord)
                Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], GrossCashFlow[currency, budget], (int)DCFrequencyId, DayIndex, Dalrilia.Common.Display.Balance);

            // Only records that map Transfer, such as CostsRecord, subtract transfers from net
            // profit.
            if (Transfer != null)
                CalculateNetProfitAfterTransfer(currency, budget);
        }

        internal void CalculateNetProfitAfterTransfer(Currency currency, Budget budget)
        {
            // Transfer is reset at the start of each run, so the matching reference nodes below
            // are summed afresh.
            Transfer[currency, budget].Reset();
            Derivable temp;
            foreach (Node node in GetReferenceNodes())
            {
                // A percentage-of-costs node under AddToStock moves that share of net profit,
                // converted from the record's currency to the requested one and rounded; for
                // example, net 1,000 at 25% adds 250 to Transfer.
                if (node.Entity is AsPercentageOfCosts && node.ParentNode.Entity is AddToStock)
                {
                    Percentages percentages = null;
                    percentages = ((AsPercentageOfCosts)node.Entity).Percentage;
                    temp = new TempValueList(Forecast);
                    temp.Copy(NetProfit).Multiply(Calculator.GetConverionRate(Currency, currency)).Multiply(percentages).RoundValues();
                    Transfer[currency, budget].Add(temp);
                }
                if (node.Entity is TransferFromPnLNetCosts || node.Entity is DrawFromStock)
                {
                    // Draw or transfer nodes count only when their derivation belongs to a stock
                    // component record, whose AddToStock figure is converted and added in full.
                    if (((Derivation)node.Entity).Record is StockComponentRecord)
                    {
                        Derivable itemCostPerStock = new TempValueList(Forecast);
                        Derivable transfers = new TempValueList(Forecast);
                        transfers.Copy(((StockComponentRecord)((Derivation)node.Entity).Record).AddToStock[currency, budget]);
                        itemCostPerStock.Copy(transfers).Multiply(Calculator.GetConverionRate(Currency, currency)).RoundValues();
                        Transfer[currency, budget].Add(itemCostPerStock);
                    }
                }
            }
            // Once actuals have started, actual periods keep NetProfit unchanged and only later
            // periods subtract Transfer. With CurrentActualsIndex 2 and 12 periods, indices 0 to 2
            // copy and indices 3 to 11 deduct.
            if (Forecast.ActualsStarted && NetProfitAfterTransfer != null)
            {
                for (int i = 0; i <= Forecast.CurrentActualsIndex; i++)
                {
                    ((ValueList)NetProfitAfterTransfer)[i] = NetProfit[i];
                }
                for (int i = (Forecast.CurrentActualsIndex + 1); i < Forecast.NumberOfPeriods; i++)
                {
                    ((ValueList)NetProfitAfterTransfer)[i] = NetProfit[i] - Transfer[i];
                }
            }

            // This deduction works on the result for the given currency and budget, whereas the
            // loops above write through the record's direct value indexer.
            NetProfitAfterTransfer[currency, budget].Deduct(NetProfit[currency, budget], Transfer[currency, budget]);
        }

        internal void CalculateToFromStockUsage(Currency currency, Budget budget)
        {
            // Rebuilds net profit as the sum of the net profits of records whose
            // GrossPaymentsGrouped parents a DrawFromStock reference node, each converted and
            // rounded.
            NetProfit[currency, budget].Reset();
            Derivable temp;
            foreach (Node node in GetReferenceNodes())
            {
                if (node.Entity is DrawFromStock && node.ParentNode.Entity is GrossPaymentsGrouped)
                {
                    BudgetData bd = ((PnLRecord)((GrossPaymentsGrouped)node.ParentNode.Entity).Record).NetProfit;
                    temp = new TempValueList(Forecast);
                    temp.Copy(bd).Multiply(Calculator.GetConverionRate(Currency, currency)).RoundValues();
                    NetProfit[currency, budget].Add(temp);
                }
            }
        }

        protected virtual void CalculateInvoices(Currency currency, Budget budget) { }

        protected virtual void CalculateGrossProfit(Currency currency, Budget budget)
        {
            // Gross is net grossed up by the tax rate; for example, net 100 at a 20% rate gives
            // 120. The step is skipped when Gross is absent, is the invoices figure or no rate is
            // set.
            if (Gross != null && Gross != GrossInvoices && SalesTaxRate != null)
                Gross[currency, budget].Copy(new TempValueList(NetProfit[currency, budget]).MultiplyOnePlus(SalesTaxRate).RoundValues());
        }

        /// <summary>
        /// Default trade balance from invoices against cash flow; SeparatelyInvoicedIncomeRecord
        /// overrides it with a debtors calculation.
        /// </summary>
        protected virtual void CalculateTradeBalance(Currency currency, Budget budget) => Calculator.DueBalance(GrossInvoices[currency, budget], GrossCashFlow[currency, budget], TradeBalance[currency, budget]);
    }
}
