/*
 * Treats a loan taken as a balance sheet record. Capital arrives through a view under gross
 * receipts, is repaid through capital paid, and loan payments go out through gross payments. After
 * the loan base calculates, each period before capital arrives gets a payment of capital plus
 * interest due, and the balance is split into amounts due within and after one year. Both views
 * append the capital due next year, and the longer view also appends the creditors split.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public abstract class LoanTakenRecord : LoanRecord
    {
        public override Display Display { get { return Display.BalanceSheet; } }

        public override IEnumerable<Option> RecordOptions
        {
            get { return new Option[] { GetChild<CallableOption>() }; }
        }

        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get
            {
                foreach (BudgetData budgetData in base.DisplayedBudgetData)
                {
                    yield return budgetData;
                }
                foreach (BudgetData budgetData in new BudgetData[] { CapitalPaidNextYear })
                {
                    yield return budgetData;
                }
            }
        }

        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                foreach (BudgetData budgetData in base.MoreDisplayedBudgetData)
                {
                    yield return budgetData;
                }
                foreach (BudgetData budgetData in new BudgetData[] { CapitalPaidNextYear, CreditorsDue, CreditorsDueAfterOneYear })
                {
                    yield return budgetData;
                }
            }
        }

        public override BudgetData CapitalIn { get { return GetChild<GrossReceipts>().GetChild<CapitalReceivedView>(); } }
        public override BudgetData CapitalOut { get { return GetChild<CapitalPaid>();  } }
        public override BudgetData LoanCashOut { get { return GetChild<GrossPayments>(); } }
        public BudgetData CapitalPaidNextYear { get { return CapitalOut.GetChild<CapitalPaidNextYear>(); } }
        public BudgetData CreditorsDue { get { return GetChild<CreditorsDue>(); } }
        public BudgetData CreditorsDueAfterOneYear { get { return GetChild<CreditorsDueAfterOneYear>(); } }
        public override BudgetData DailyCashFlowPayment { get { return GetChild<DailyCashFlowPayments>(); } }
        public override BudgetData DailyCashFlowReceipt { get { return GetChild<DailyCashFlowReceipts>(); } }

        public LoanTakenRecord(ForecastEntity parent) : base(parent) { }
        public LoanTakenRecord(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            base.Calculate(currency, budget);
            // Covers indexes from -1 up to one before the capital-in start index. Example: a start
            // index of 3 fills indexes -1, 0, 1 and 2 with capital paid plus interest due. A start
            // index of -1 or lower fills nothing.
            for (int i = CapitalIn.StartIndex, j = -1; j < i; j++)
            {
                LoanCashOut[currency, budget][j] = CapitalOut[currency, budget][j] + InterestDue[currency, budget][j];
            }
            // Unlike the long liability split, this one honours the callable option and the
            // setting for showing overdue balances, and it uses Asset as the balance.
            Calculator.CreditorsDue(Asset[currency, budget], CapitalOut[currency, budget], CreditorsDue[currency, budget], CreditorsDueAfterOneYear[currency, budget], GetChild<CallableOption>().IsSelected, Forecast.Settings.ShowLoanBalances == ShowLoanBalances.ShowOverdueBalances);
        }
    }
}
