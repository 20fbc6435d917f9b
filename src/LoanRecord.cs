/*
 * Models a loan as an asset/liability record whose balance drives its interest. Calculate runs the
 * inherited calculation and keeps the loan balance on its allowed side of zero by moving any
 * excess into capital out. It then derives interest and interest due, and sums capital out with
 * interest due into the loan's cash out. Several members only alias others: capital in and out map
 * to the inherited CapitalIn and CapitalOut, both the asset and the interest base are LoanBalance,
 * and net profit is the interest.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public abstract class LoanRecord : AssetLiabilityRecord, Profitable, Interestable, Loan, ReceivableDerivable
    {
        #region Display
        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get
            {
                return new List<BudgetData>
                    {
                        LoanCapitalIn,
                        Interest,
                        InterestDue,
                        LoanCapitalOut,
                        LoanCashOut,
                        LoanBalance
                    };
            }
        }
        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                return new List<BudgetData>
                    {
                        LoanCapitalIn,
                        Interest,
                        InterestDue,
                        InterestBalance,
                        LoanCapitalOut,
                        LoanCashOut,
                        LoanBalance,
                        DailyCashFlowPayment,
                        DailyCashFlowReceipt
                    };
            }
        }
        public abstract IEnumerable<NodeType> InterestDerivationTypes { get; }
        public abstract IEnumerable<NodeType> InterestDueDerivationTypes { get; }
        #endregion

        public abstract Display LoanBalanceDisplay { get; }
        public abstract bool LoanBalanceAllowOpeningEntry { get; }

        #region Child Nodes
        #region ChildNode Data
        /// <summary>
        /// By default, receivable values for a loan come only from a value list of receipts;
        /// subclasses may override this.
        /// </summary>
        public virtual IEnumerable<NodeType> ReceivableDerivationTypes
        {
            get
            {
                yield return NodeType.ValueListReceipts;
            }
        }
        /// <summary>
        /// For a loan, sales tax is never treated as arising on payment.
        /// </summary>
        public bool IsSalesTaxOnPayment { get { return false; } }

        public BudgetData LoanCapitalIn { get { return CapitalIn; } }
        public BudgetData LoanCapitalOut { get { return CapitalOut; } }
        public virtual BudgetData CapitalFlow { get { return LoanBalance; } }
        public BudgetData Interestable { get { return LoanBalance; } }
        public virtual BudgetData Interest { get { return GetChild<Model.Interest>(); } }
        public BudgetData InterestDue { get { return GetChild<Model.InterestDue>(); } }
        public BudgetData InterestBalance { get { return GetChild<OtherDebtorsCreditors>(); } }
        public abstract BudgetData LoanCashOut { get; }
        public override BudgetData Asset { get { return LoanBalance; } }
        public virtual BudgetData NetProfit { get { return Interest; } }
        public BudgetData NetProfitAfterTransfer { get { return NetProfit; } }
        /// <summary>
        /// A loan has no transfer list, so this is always null.
        /// </summary>
        public BudgetData Transfer { get { return null; } }
        public BudgetData LoanBalance { get { return GetChild<Model.LoanBalance>(); } }

        public override BudgetData DailyCashFlowPayment { get { return GetChild<Model.DailyCashFlowPayments>(); } }
        public override BudgetData DailyCashFlowReceipt { get { return GetChild<Model.DailyCashFlowReceipts>(); } } 
        #endregion
        #endregion
        internal override void InitOpenings()
        {
            base.InitOpenings();
            var b = BankAccount;
            InterestBalance.FakeInit();
            LoanBalance.FakeInit();
        }
        public LoanRecord(ForecastEntity parent) : base(parent)
        { }
        public LoanRecord(Node node)
            : base(node)
        { }

        public override void Calculate(Currency currency, Budget budget)
        {
            base.Calculate(currency, budget);

            // A loan made is walked period by period so its balance can never go negative; a loan
            // taken (balance-sheet display) is held negative and kept from going positive below.
            if (Display != Display.BalanceSheet)
            {
                // The walk runs from the forecast's first data period to the asset list's end
                // index. The value one period before the first data period seeds the running total
                // as the opening figure.
                int firstIndex = Asset[currency, budget].Forecast.FirstDataPeriodIndex;
                int lastIndex = Asset[currency, budget].EndIndex;
                decimal runningTotal = Asset[currency, budget][firstIndex - 1];

                for (int i = firstIndex; i <= lastIndex; i++)
                {
                    runningTotal += Asset[currency, budget][i];

                    // Example: an opening figure of 100, then movements of -30, -90 and 20. The
                    // total goes to 70 and then to -20, so that period's movement becomes -70 and
                    // -20 is added to capital out, which resets the total to 0. The last period
                    // brings the total to 20.
                    if (runningTotal < 0)
                    {
                        Asset[currency, budget][i] -= runningTotal;
                        CapitalOut[currency, budget][i] += runningTotal;
                        runningTotal = 0;
                    }
                }
            }
            else
            {
                // Balance-sheet loans are handed to AdjustBalance with the asset list, capital
                // out, and a flag that is true on this branch.
                Calculator.AdjustBalance(Asset[currency, budget], CapitalOut[currency, budget], Display == Display.BalanceSheet);
            }

            // Interest is derived only after the balance has been adjusted above. Interest due is
            // derived next, and cash out is filled last because it sums capital out and interest
            // due.
            Interest.Derivation.Calculate(currency, budget);
            InterestDue.Derivation.Calculate(currency, budget);
            LoanCashOut[currency, budget].Sum(new Derivable[] { CapitalOut[currency, budget], InterestDue[currency, budget] });
        }
    }
}
