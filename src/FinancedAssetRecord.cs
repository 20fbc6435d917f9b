/*
 * Models a fixed asset bought with a loan. The loan details drive the asset addition, the loan
 * repayments and the interest, and the purchase and sale steps turn these into tax, payments,
 * receipts and a debtors balance. Calculate first recalculates the loan details under a
 * re-entrancy flag and places the loan balance as the asset addition in the drawdown period. It
 * then builds the capital flow and the creditors split, and hands over to the fixed asset base.
 * CalculatePurchase overwrites NetPayments and CalculateSales adds to it, so the two must run in
 * that order or the sales part is lost.
 */
using Dalrilia.Common;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class FinancedAssetRecord : FixedAssetRecord, CalculatedLoan, Loan, Interestable, ReceivableDerivable
    {
        /// <summary>
        /// Set while LoanDetails.Calculate runs, so that a call back into Calculate from there
        /// skips recalculating the details instead of recursing.
        /// </summary>
        private bool _calculatingDetails;

        /// <summary>
        /// The loan balance appears on the balance sheet only and takes no opening entry.
        /// </summary>
        public Display LoanBalanceDisplay { get { return Display.BalanceSheet; } }
        public bool LoanBalanceAllowOpeningEntry { get { return false; } }

        public IEnumerable<NodeType> InterestDerivationTypes
        {
            get { yield return NodeType.InterestPayments; }
        }

        public IEnumerable<NodeType> InterestDueDerivationTypes
        {
            get { yield return NodeType.InterestPayments; }
        }

        public override IEnumerable<Option> RecordOptions
        {
            get 
            {
                return new Option[] { 
                    GetChild<CallableOption>(),
                    GetChild<SalesTaxOnPaymentOption>(),
                    DepreciationDestination,
                    GetChild<FixedAssetOpeningEntry>(),
                    GetChild<AccumulatedDepreciationOpeningEntry>()
                }; 
            }
        }

        /// <summary>
        /// Receivables derive from gross payments, and interest payments are the only profit and
        /// loss derivation type.
        /// </summary>
        public override IEnumerable<NodeType> ReceivableDerivationTypes
        {
            get { return new[] { NodeType.GrossPayments }; }
        }

        public override IEnumerable<NodeType> PnLDerivationTypes
        {
            get 
            {
                yield return NodeType.InterestPayments; 
            }
        }

        public override ForecastEntity RecordDetails
        {
            get { return LoanDetails; }
        }

        public LoanDetails LoanDetails
        {
            get { return GetChild<FinancedAssetDetails>(); }
        }

        public AssetSoldDetails AssetSoldDetails
        {
            get { return GetChild<AssetSoldDetails>(); }
        }

        /// <summary>
        /// The short view shows loan payments, sales, depreciation and the asset. The longer view
        /// runs from the addition through loan, tax and payments to sale, debtors and depreciation.
        /// </summary>
        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get
            {
                return new BudgetData[] {
                    LoanCashOut, 
                    AssetsSold,
                    Depreciation,
                    Asset,
                };
            }
        }

        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                return new BudgetData[] {
                    AssetsAdded,
                    LoanCapitalIn,
                    Interest, InterestDue, 
                    LoanCapitalOut, LoanCashOut, 
                    LoanBalance,
                    CreditorsDue, CreditorsDueAfterOneYear,
                    TaxInvoicedCosts, GrossPayments, DailyCashFlowPayment,
                    AssetsSold, GainLossOnSale, TaxInvoicedSales, GrossReceipts, DailyCashFlowReceipt,
                    TradeDebtors, DepreciationOnSale, AssetOriginal, Depreciation, Asset,
                };
            }
        }

        public bool IsSalesTaxOnPayment { get { return GetChild<SalesTaxOnPaymentOption>().IsSelected; } }
        public bool IsSalesTaxInLoan { get { return GetChild<SalesTaxInLoanOption>().IsSelected; } }
        public BudgetData CapitalFlow { get { return GetChild<CapitalFlow>(); } }
        public BudgetData CapitalPaidNextYear { get { return LoanCapitalOut.GetChild<CapitalPaidNextYear>(); } }
        public BudgetData CreditorsDue { get { return GetChild<CreditorsDue>(); } }
        public BudgetData CreditorsDueAfterOneYear { get { return GetChild<CreditorsDueAfterOneYear>(); } }
        public BudgetData LoanCapitalIn { get { return GetChild<LoanReceipts>(); } }
        /// <summary>
        /// Interest is worked out on the loan balance.
        /// </summary>
        public BudgetData Interestable { get { return LoanBalance; } }
        public BudgetData Interest { get { return GetChild<Interest>(); } }
        public BudgetData InterestDue { get { return GetChild<InterestDue>(); } }
        public BudgetData InterestBalance { get { return GetChild<OtherDebtorsCreditors>(); } }
        public BudgetData LoanCapitalOut { get { return GetChild<CapitalPaid>(); } }
        public BudgetData LoanBalance { get { return GetChild<LoanBalance>(); } }
        public BudgetData LoanCashOut { get { return GetChild<LoanPayments>(); } }
        public BudgetData DailyCashFlowPayment { get { return GetChild<DailyCashFlowPayments>(); } }
        public BudgetData DailyCashFlowReceipt { get { return GetChild<DailyCashFlowReceipts>(); } }

        public FinancedAssetRecord(ForecastEntity parent) : base(parent) { }
        public FinancedAssetRecord(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            if (!_calculatingDetails)
            {
                _calculatingDetails = true;
                LoanDetails.Calculate(false);
                _calculatingDetails = false;
            }
            AssetsAdded[currency, budget].Reset();
            // After the reset, only the drawdown period holds a value: the negated loan balance
            // from the details. Example: a balance of 10000 drawn in period 4 puts -10000 in
            // period 4 and zero everywhere else.
            AssetsAdded[currency, budget][LoanDetails.LoanDrawdownPeriodIndex] = -LoanDetails.LoanBalance;

            CapitalFlow[currency, budget].Sum(LoanCapitalIn[currency, budget], LoanCapitalOut[currency, budget]);
            // Splits the loan balance into amounts due within and after one year. The split uses
            // capital paid, the callable option, and whether the forecast shows overdue balances.
            Calculator.CreditorsDue(LoanBalance[currency, budget], LoanCapitalOut[currency, budget], CreditorsDue[currency, budget], CreditorsDueAfterOneYear[currency, budget], GetChild<CallableOption>().IsSelected, Forecast.Settings.ShowLoanBalances == ShowLoanBalances.ShowOverdueBalances);
            // The base runs last, so it sees the asset addition and capital series set above.
            base.Calculate(currency, budget);
        }

        protected override void CalculatePurchase(Currency currency, Budget budget)
        {
            // With no sales tax rate, TaxInvoicedCosts is left as it stands. Otherwise, tax
            // follows the loan payments when tax is charged on payment, and follows the asset
            // addition when it is not.
            if (SalesTaxRate != null)
            {
                if (IsSalesTaxOnPayment)
                {
                    TaxInvoicedCosts[currency, budget].Copy(LoanCashOut[currency, budget]).Multiply(SalesTaxRate).RoundValues();
                }
                else
                {
                    TaxInvoicedCosts[currency, budget].Copy(AssetsAdded[currency, budget]).Multiply(SalesTaxRate).RoundValues();
                }
            }
            // Gross payments combine the addition, loan capital received, loan payments and tax.
            // Tax paid equals tax invoiced. Net payments are the addition negated, so an addition
            // of -10000 gives 10000.
            GrossPayments[currency, budget].Sum(AssetsAdded[currency, budget], LoanCapitalIn[currency, budget], LoanCashOut[currency, budget], TaxInvoicedCosts[currency, budget]);
            TaxPaidCosts[currency, budget].Copy(TaxInvoicedCosts[currency, budget]);

            GetChild<NetPayments>()[currency, budget].Copy(AssetsAdded[currency, budget]).Multiply(-1);
        }

        protected override void CalculateSales(Currency currency, Budget budget)
        {
            // NetPayments already holds the negated addition from CalculatePurchase. Asset sales
            // are negated through a temporary list and added, so this step has to follow that
            // copy.
            Result netPayments = GetChild<NetPayments>()[currency, budget];
            TempValueList rule = new TempValueList(netPayments.Forecast);
            rule.Copy(AssetsSold[currency, budget]);
            netPayments.Add(rule.Multiply(-1));

            // Sales tax is split from the gross sale value and receipts are derived. The unpaid
            // part of the gross sale becomes the trade debtors balance, and receipts are split
            // into net receipts and tax received.
            Calculator.CalculateTaxInvoiced(GrossAssetsSold[currency, budget], AssetsSold[currency, budget], GetChild<TaxInvoicedSales>()[currency, budget], SalesTaxRate);

            GrossReceipts.Derivation.Calculate(currency, budget);
            Calculator.DueBalance(GrossAssetsSold[currency, budget], GrossReceipts[currency, budget], TradeDebtors[currency, budget]);
            Calculator.CalculateTaxPaid(GrossReceipts[currency, budget], GetChild<NetReceipts>()[currency, budget], GetChild<TaxReceivedSales>()[currency, budget], SalesTaxRate);
        }
    }
}
