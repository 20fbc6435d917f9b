/*
 * A concrete long liability record whose only additions to LongLiabilityRecord are its
 * constructors.
 */
namespace Dalrilia.Model
{
    public class LongLiabilityWorkingCapitalRecord : LongLiabilityRecord
    {
        public LongLiabilityWorkingCapitalRecord(ForecastEntity parent) : base(parent) { }
        public LongLiabilityWorkingCapitalRecord(Node node) : base(node) { }
    }

}
