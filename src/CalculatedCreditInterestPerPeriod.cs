/*
 * Groups the inputs of a per-period credit interest line: an overdraft interest rate, a
 * days-per-period list and an overdraft facility amount, each fetched as a child entity. Calculate
 * is empty, so nothing is written to BudgetData here.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class CalculatedCreditInterestPerPeriod : Derivation
    {
        /// <summary>
        /// Cache for the Days child, filled on the first read of Days.
        /// </summary>
        private Days _days;

        public override bool DisplayResultFirst => false;

        public virtual Derivable Days
        {
            get
            {
                if (_days == null)
                {
                    _days = GetChild<Days>();
                }
                return _days;
            }
        }

        public InterestRate InterestRate => GetChild<OverdraftInterestRate>();
        public InputData FacilityAmount => GetChild<OverdraftFacilityAmount>();

        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield return InterestRate;
                // Days is typed as Derivable, so it is cast to ValueList to join the sequence; the
                // order is rate, days, then facility amount.
                yield return (ValueList)Days;
                yield return FacilityAmount;
            }
        }


        public CalculatedCreditInterestPerPeriod(ForecastEntity parent)
            : base(parent)
        {
            // Only an entity created from a parent seeds Days with monthly day counts; the
            // stored-node constructor does not call this.
            Calculator.PopulateDaysPerPeriod(Days, NumberOfDays.Month);
        }

        public CalculatedCreditInterestPerPeriod(Node node)
            : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
        }
    }
}
