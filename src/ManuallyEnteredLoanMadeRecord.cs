/*
 * Lets a loan made be entered as a balance. After the loan base calculates, each period before the
 * interest balance starts takes its capital and cash from the sign of Asset, and receipts and
 * payments are then spread into daily cash flows. Interest may be received, calculated or entered
 * by hand, and the interest due types come from the due profile. The loan balance follows the
 * record's display and accepts an opening entry.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class ManuallyEnteredLoanMadeRecord : LoanMadeRecord
    {
        public override Display LoanBalanceDisplay { get { return Display; } }
        public override bool LoanBalanceAllowOpeningEntry { get { return true; } }

        public override IEnumerable<NodeType> InterestDerivationTypes
        {
            get
            {
                return new NodeType[] {
                    NodeType.InterestReceived, 
                    NodeType.InterestCalculated,
                    NodeType.InterestManual
                };
            }
        }

        public override IEnumerable<NodeType> InterestDueDerivationTypes { get { return DueProfile.ValidTypes; } }

        public override BudgetData DailyCashFlowReceipt { get { return GetChild<DailyCashFlowReceipts>(); } }
        public override BudgetData DailyCashFlowPayment { get { return GetChild<DailyCashFlowPayments>(); } }

        public ManuallyEnteredLoanMadeRecord(ForecastEntity parent) : base(parent) { }
        public ManuallyEnteredLoanMadeRecord(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            base.Calculate(currency, budget);
            // This sign rule is the reverse of the asset default. Example: Asset 1000 gives
            // capital in -1000, capital out 0, and loan cash equal to the interest due alone.
            // Asset -400 gives capital out 400 and loan cash of 400 plus the interest due.
            for (int i = Forecast.FirstDataPeriodIndex; i < InterestBalance.StartIndex; i++)
            {
                decimal value = Asset[currency, budget][i];

                if (value >= 0)
                {
                    CapitalOut[currency, budget][i] = 0;
                    CapitalIn[currency, budget][i] = -value;
                }
                else
                {
                    CapitalIn[currency, budget][i] = 0;
                    CapitalOut[currency, budget][i] = -value;
                }
                LoanCashOut[currency, budget][i] = CapitalOut[currency, budget][i] + InterestDue[currency, budget][i];
            }
            Calculator.CalculateDailyCashFlow(DailyCashFlowReceipt[currency, budget], LoanCashOut[currency, budget], (int)DCFrequencyId, DayIndex, Display.PnLAndBalanceSheet);
            Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], LoanCapitalIn[currency, budget], (int)DCFrequencyId, DayIndex, Display.PnLAndBalanceSheet);
        }
    }
}
