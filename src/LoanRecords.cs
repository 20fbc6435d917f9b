/*
 * Calculated variants of loans made and loans taken. Both report the loan balance with the
 * record's own display and refuse opening entries for it. Each names one interest derivation node
 * type and looks up its details, capital flow and daily cash flow rows as typed child nodes.
 * Calculate works on one currency and budget pair: it combines capital in and capital out into
 * capital flow, then spreads loan cash movements into daily receipts and payments using the
 * record's frequency and day index. The loan taken variant also fills loan cash out and the
 * creditor rows, and trims its extra displayed rows.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    /// <summary>
    /// Loan made record that keeps its loan balance under the record's own display and turns off
    /// opening entries for that balance.
    /// </summary>
    public class CalculatedLoanMadeRecord : LoanMadeRecord, CalculatedLoan
    {
        #region LoanBalance

        public override Display LoanBalanceDisplay
        {
            get
            {
                return Display;
            }
        }

        public override bool LoanBalanceAllowOpeningEntry
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region Interestable

        /// <summary>
        /// Both interest derivation lists hold this single node type, so interest and interest due
        /// are derived by the same kind of node.
        /// </summary>
        public override IEnumerable<NodeType> InterestDerivationTypes
        {
            get
            {
                yield return NodeType.CalculatedLoanMadeInterestDerivation;
            }
        }

        public override IEnumerable<NodeType> InterestDueDerivationTypes
        {
            get
            {
                yield return NodeType.CalculatedLoanMadeInterestDerivation;
            }
        }
        #endregion

        #region Record Details

        /// <summary>
        /// Looked up through GetChild on each read; RecordDetails hands the same object to code
        /// that works on the base type.
        /// </summary>
        public LoanDetails LoanDetails
        {
            get
            {
                return GetChild<LoanDetails>();
            }
        }

        public override ForecastEntity RecordDetails
        {
            get
            {
                return LoanDetails;
            }
        }

        #endregion

        #region More BudgetDatas

        /// <summary>
        /// These overrides point the base class's capital flow and daily cash flow slots at typed
        /// child nodes of this record.
        /// </summary>
        public override BudgetData CapitalFlow
        {
            get
            {
                return GetChild<CapitalFlow>();
            }
        }

        public override BudgetData DailyCashFlowReceipt
        {
            get
            {
                return GetChild<DailyCashFlowReceipts>();
            }
        }
        public override BudgetData DailyCashFlowPayment
        {
            get
            {
                return GetChild<DailyCashFlowPayments>();
            }
        }

        #endregion

        public CalculatedLoanMadeRecord(ForecastEntity parent)
            : base(parent)
        {
        }

        public CalculatedLoanMadeRecord(Node node)
            : base(node)
        {
        }

        /// <summary>
        /// Works on the rows for one currency and budget pair; every row access below is indexed by
        /// that same pair.
        /// </summary>
        public override void Calculate(Currency currency, Budget budget)
        {
            // Periods from the forecast's first data period up to, but not including, the interest
            // balance start index get capital in plus capital out; e.g. with first index 0 and
            // start index 3, periods 0, 1 and 2 are written.
            for (int i = Forecast.FirstDataPeriodIndex; i < InterestBalance.StartIndex; i++)
            {
                CapitalFlow[currency, budget][i] = CapitalIn[currency, budget][i] + CapitalOut[currency, budget][i];
            }
            // The row-level Sum is then called on the capital flow row with the capital in and
            // capital out rows.
            CapitalFlow[currency, budget].Sum(CapitalIn[currency, budget], CapitalOut[currency, budget]);

            // Daily receipts are spread from loan cash out and daily payments from loan capital
            // in, each using the record's frequency and day index, with the display's currency
            // flag passed through.
            Calculator.CalculateDailyCashFlow(DailyCashFlowReceipt[currency, budget], LoanCashOut[currency, budget], (int)DCFrequencyId,
                DayIndex, Display.WithCurrency);
            Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], LoanCapitalIn[currency, budget], (int)DCFrequencyId,
                DayIndex, Display.WithCurrency);

        }
    }

    /// <summary>
    /// Loan taken record with the same balance, details and row lookups as the loan made variant,
    /// plus a trimmed display list and a creditor split.
    /// </summary>
    public class CalculatedLoanTakenRecord : LoanTakenRecord, CalculatedLoan
    {
        #region LoanBalance

        public override Display LoanBalanceDisplay
        {
            get
            {
                return Display;
            }
        }

        public override bool LoanBalanceAllowOpeningEntry
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region Interestable

        /// <summary>
        /// Both lists name the same interest derivation node type as the loan made record.
        /// </summary>
        public override IEnumerable<NodeType> InterestDerivationTypes
        {
            get
            {
                yield return NodeType.CalculatedLoanMadeInterestDerivation;
            }
        }

        public override IEnumerable<NodeType> InterestDueDerivationTypes
        {
            get
            {
                yield return NodeType.CalculatedLoanMadeInterestDerivation;
            }
        }

        #endregion

        #region Record Details

        public LoanDetails LoanDetails
        {
            get
            {
                return GetChild<LoanDetails>();
            }
        }

        public override ForecastEntity RecordDetails
        {
            get
            {
                return LoanDetails;
            }
        }

        #endregion

        /// <summary>
        /// Passes the base list through but drops other debtors/creditors and capital paid next
        /// year rows, then appends capital flow last; e.g. base rows A, OtherDebtorsCreditors, B
        /// give A, B, CapitalFlow.
        /// </summary>
        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                foreach (var bd in base.MoreDisplayedBudgetData)
                {
                    if (bd is OtherDebtorsCreditors || bd is CapitalPaidNextYear)
                    {
                        continue;
                    }

                    yield return bd;
                }
                yield return CapitalFlow;
            }
        }

        #region More BudgetDatas

        public override BudgetData CapitalFlow
        {
            get
            {
                return GetChild<CapitalFlow>();
            }
        }

        public override BudgetData DailyCashFlowPayment
        {
            get
            {
                return GetChild<DailyCashFlowPayments>();
            }
        }

        public override BudgetData DailyCashFlowReceipt
        {
            get
            {
                return GetChild<DailyCashFlowReceipts>();
            }
        }

        #endregion

        public CalculatedLoanTakenRecord(ForecastEntity parent)
            : base(parent)
        {
        }

        public CalculatedLoanTakenRecord(Node node)
            : base(node)
        {
        }

        /// <summary>
        /// Capital flow and loan cash out are set first because loan cash out feeds the daily
        /// payment spread at the end.
        /// </summary>
        public override void Calculate(Currency currency, Budget budget)
        {
            CapitalFlow[currency, budget].Sum(CapitalIn[currency, budget], CapitalOut[currency, budget]);
            // Only pmi advances; loan cash out at each index from -1 up to, but not including,
            // capital in's start index is capital out plus interest at that index; e.g. a start
            // index of 2 writes indexes -1, 0 and 1.
            for (int i = CapitalIn.StartIndex, pmi = -1; pmi < i; pmi++)
            {
                LoanCashOut[currency, budget][pmi] = CapitalOut[currency, budget][pmi] + Interest[currency, budget][pmi];
            }

            // Splits the balance into creditors due and due after one year from the asset and
            // capital out rows, passing the callable option's selection and whether loan balances
            // are shown After as flags.
            Calculator.CreditorsDue(Asset[currency, budget], CapitalOut[currency, budget], CreditorsDue[currency, budget],
                CreditorsDueAfterOneYear[currency, budget], GetChild<CallableOption>().IsSelected,
                        Forecast.Settings.ShowLoanBalances == ShowLoanBalances.After);
            // Daily payments come from loan cash out and daily receipts from loan capital in, the
            // reverse of the loan made record's pairing.
            Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], LoanCashOut[currency, budget], (int)DCFrequencyId,
                DayIndex, Display.WithCurrency);
            Calculator.CalculateDailyCashFlow(DailyCashFlowReceipt[currency, budget], LoanCapitalIn[currency, budget], (int)DCFrequencyId,
                DayIndex, Display.WithCurrency);
        }

    }
}
