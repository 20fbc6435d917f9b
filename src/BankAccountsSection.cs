/*
 * Defines a forecast section that accepts only bank account records, cannot be deleted, and
 * inherits folder and record adding from CustomizableSection.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Data.SqlClient;

namespace Dalrilia.Model
{
    public class BankAccountsSection : CustomizableSection
    {
        public override bool CanDelete { get { return false; } }

        public override IEnumerable<NodeType> ValidRecordTypes
        {
            get
            {
                yield return NodeType.BankAccountRecord;
            }
        }

        public BankAccountsSection(Forecast parent) : base(parent) { }
        public BankAccountsSection(Node node) : base(node) { }


    }
}
