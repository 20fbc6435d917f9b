/*
 * Contract for entities that create records by name, by name and type, or by name, type and
 * position.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Linq.Expressions;


namespace Dalrilia.Model
{
    public interface ICanAddRecord
    {
        Record AddRecord(string name = null);

        Record AddRecord(string newName, NodeType newRecordType);

        Record AddRecord(string newName, NodeType newRecordType, int positionIndex);
    }
}
