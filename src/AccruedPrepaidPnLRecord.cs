/*
 * Models a profit-and-loss record whose invoiced amounts are kept separately from its profit, with
 * the gap held as an accrued or prepaid balance. The display lists add NetInvoices and
 * AccruedPrepaidProfit to the inherited set. An accrual/prepayment choice and a trade-balance
 * opening entry are offered as record options. CalculateInvoices runs the inherited invoice step,
 * derives net invoices, and then passes net profit, net invoices and the accrued/prepaid list to
 * the calculator.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public abstract class AccruedPrepaidPnLRecord : SeparatelyInvoicedPnLRecord, ICanImportValuesFromClipboard
    {
        #region Display
        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get
            {
                return new List<BudgetData>
                    {
                        NetProfit,
                        NetInvoices,
                        AccruedPrepaidProfit,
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
                        AccruedPrepaidProfit,
                        Accrual,
                        Prepayment,
                        TaxInvoiced,
                        GrossInvoices,
                        GrossCashFlow,
                        TaxReceived,
                        NetCashFlow,
                        TradeBalance,
                        DailyCashFlowReceipt,
                        DailyCashFlowPayment
                    };
            }
        }
        /// <summary>
        /// Each concrete subclass supplies this entry, and RecordOptions yields it after the
        /// accrual/prepayment choice.
        /// </summary>
        public abstract OpeningEntry TradeBalanceOpeningEntry { get; }
        #endregion

        #region Child Nodes
        #region ChildNode Options
        public override IEnumerable<Option> RecordOptions
        {
            get
            {
                        yield return AccrualPrepaymentOption;
                        yield return TradeBalanceOpeningEntry;
            }
        }
        public AccrualPrepaymentOption AccrualPrepaymentOption { get { return GetChild<AccrualPrepaymentOption>(); } }
        /// <summary>
        /// This is true only when the option child's selected item equals the Prepayment value; any
        /// other selection reads as false.
        /// </summary>
        public bool IsPrepayment { get { return AccrualPrepaymentOption.SelectedItem == Model.AccrualPrepaymentOption.Prepayment; } }
        #endregion

        #region ChildNode Data
        /// <summary>
        /// Sales tax is worked on the net invoices rather than on the profit figure.
        /// </summary>
        public override BudgetData Taxable { get { return NetInvoices; } }
        public abstract BudgetData NetInvoices { get; }
        public abstract BudgetData AccruedPrepaidProfit { get; }
        /// <summary>
        /// Accrual and Prepayment are children of AccruedPrepaidProfit, not of the record itself.
        /// </summary>
        public SubBudgetData Accrual { get { return AccruedPrepaidProfit.GetChild<Model.Accrual>(); } }
        public SubBudgetData Prepayment { get { return AccruedPrepaidProfit.GetChild<Prepayment>(); } }
        #endregion
        #endregion

        public AccruedPrepaidPnLRecord(ForecastEntity parent) : base(parent) { }
        public AccruedPrepaidPnLRecord(Node node) : base(node) { }

        protected override void CalculateInvoices(Currency currency, Budget budget)
        {
            base.CalculateInvoices(currency, budget);

            // Net invoices are derived before DueBalance runs, because DueBalance takes them as
            // its second input; the inherited invoice step comes first of all.
            NetInvoices.Derivation.Calculate(currency, budget);
            Calculator.DueBalance(NetProfit[currency, budget], NetInvoices[currency, budget], AccruedPrepaidProfit[currency, budget]);
        }

        #region Cashflow Support
        public BudgetData RecordListData { get { return NetProfit; } }
        #endregion
    }
}
