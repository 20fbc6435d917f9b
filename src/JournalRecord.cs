/*
 * A creditor/debtor record type with no members of its own; it behaves as
 * OtherCreditorDebtorRecord and differs only by its type.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;
using System.Xml.Serialization;

namespace Dalrilia.Model
{
    public class JournalRecord : OtherCreditorDebtorRecord
    {
        #region Constructors

        public JournalRecord(ForecastEntity parent) :
            base(parent)
        {
        }

        public JournalRecord(Node node) :
            base(node)
        {
        }

        #endregion
    }
}
