/*
 * Defines a fixed section that cannot be deleted and holds loan records. It accepts calculated and
 * manually entered loans in both directions, taken and made, and inherits folder and record adding
 * from CustomizableSection.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Data.SqlClient;

namespace Dalrilia.Model
{
    public class LoansSection : CustomizableSection
    {
        public override bool CanDelete { get { return false; } }

        public override IEnumerable<NodeType> ValidRecordTypes
        {
            get
            {
                yield return NodeType.CalculatedLoanTakenRecord;
                yield return NodeType.CalculatedLoanMadeRecord;
                yield return NodeType.ManuallyEnteredLoanTakenRecord;
                yield return NodeType.ManuallyEnteredLoanMadeRecord;
            }
        }

        public LoansSection(Forecast parent) : base(parent) { }
        public LoansSection(Node node) : base(node) { }

    }
}
