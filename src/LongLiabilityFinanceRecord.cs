/*
 * A concrete long liability record that adds only constructors to LongLiabilityRecord.
 */
namespace Dalrilia.Model
{
    public class LongLiabilityFinanceRecord : LongLiabilityRecord
    {
        public LongLiabilityFinanceRecord(ForecastEntity parent) : base(parent) { }
        public LongLiabilityFinanceRecord(Node node) : base(node) { }
    }

}
