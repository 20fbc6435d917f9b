/*
 * Mirrors a loan taken, but for money lent out. The capital lent is read from a capital-paid view
 * under gross payments, repayments from capital received, and the cash coming back from gross
 * receipts. The record appears on both the profit and loss and the balance sheet, and its longer
 * view lists exactly the base's series.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public abstract class LoanMadeRecord : LoanRecord
    {
        public override Display Display { get { return Display.PnLAndBalanceSheet; } }

        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                foreach (BudgetData budgetData in base.MoreDisplayedBudgetData)
                {
                    yield return budgetData;
                }
            }
        }

        public override BudgetData CapitalIn { get { return GetChild<GrossPayments>().GetChild<CapitalPaidView>(); } }
        public override BudgetData CapitalOut { get { return GetChild<CapitalReceived>(); } }
        public override BudgetData LoanCashOut { get { return GetChild<GrossReceipts>(); } }
        public override BudgetData DailyCashFlowReceipt { get { return GetChild<DailyCashFlowReceipts>(); } }
        public override BudgetData DailyCashFlowPayment { get { return GetChild<DailyCashFlowPayments>(); } }

        public LoanMadeRecord(ForecastEntity parent) : base(parent) { }
        public LoanMadeRecord(Node node) : base(node) { }
    }
}
