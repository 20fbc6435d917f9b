/*
 * Loan taken whose balance is entered by hand: the balance uses the record's own Display and
 * accepts an opening entry, and interest may be derived from three node types. Calculate follows
 * the base pass with the interest balance and with daily cash flows drawn from the loan's cash out
 * and capital in.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class ManuallyEnteredLoanTakenRecord : LoanTakenRecord
    {
        public override Display LoanBalanceDisplay => Display;
        public override bool LoanBalanceAllowOpeningEntry => true;
        public override IEnumerable<NodeType> InterestDerivationTypes
        {
            get
            {
                yield return NodeType.InterestTaken;
                yield return NodeType.InterestCalculated;
                yield return NodeType.InterestManual;
                yield break;
            }
        }

        public override IEnumerable<NodeType> InterestDueDerivationTypes
        {
            get
            {
                return DueProfile.ValidTypes;
            }
        }

        public ManuallyEnteredLoanTakenRecord(ForecastEntity parent) : base(parent)
        {
        }
        public ManuallyEnteredLoanTakenRecord(Node node) : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            base.Calculate(currency, budget);
            // Computed after base.Calculate, chaining on the InterestBalance list with Interest
            // and then InterestDue for this currency and budget.
            InterestBalance[currency, budget].Sum(Interest[currency, budget]).Subtract(InterestDue[currency, budget]);
            Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], LoanCashOut[currency, budget], (int)DCFrequencyId, this.DayIndex);
            Calculator.CalculateDailyCashFlow(DailyCashFlowReceipt[currency, budget], LoanCapitalIn[currency, budget], (int)DCFrequencyId, this.DayIndex);
        }
    }
}
