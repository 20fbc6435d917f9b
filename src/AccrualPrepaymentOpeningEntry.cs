/*
 * Supplies the opening-value entry for an accrued or prepaid profit-and-loss record. It picks
 * which of the record's two value lists it belongs to from the record's IsPrepayment flag.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class AccrualPrepaymentOpeningEntry : OpeningEntry
    {
        public AccruedPrepaidPnLRecord AccruedPrepaidPnLRecord 
        { 
            get 
            { 
                return (AccruedPrepaidPnLRecord)ParentEntity;
            } 
        }
        public override ValueList ValueList
        {
            get
            {
                if (AccruedPrepaidPnLRecord.IsPrepayment)
                    return AccruedPrepaidPnLRecord.Prepayment;
                else
                    return AccruedPrepaidPnLRecord.Accrual;
            }
        }
        public override string LocalizedLabel 
        {
            get
            {
                // Replaces the base label, which puts the list's own label in front, so only the
                // opening label shows.
                return ValueList.OpeningLabel;
            }
        }

        public AccrualPrepaymentOpeningEntry(ForecastEntity parent) : base(parent) { }
        public AccrualPrepaymentOpeningEntry(Node node) : base(node) { }
    }
}
