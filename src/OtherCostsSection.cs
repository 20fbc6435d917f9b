/*
 * Defines a fixed section that cannot be deleted and whose ValidRecordTypes is an empty array,
 * although it still inherits the folder and record adding methods of CustomizableSection.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Data.SqlClient;

namespace Dalrilia.Model
{
    public class OtherCostsSection : CustomizableSection
    {
        public override bool CanDelete { get { return false; } }

        public override IEnumerable<NodeType> ValidRecordTypes
        {
            get
            {
                return new NodeType[0];
            }
        }

        public OtherCostsSection(Forecast parent) : base(parent) { }
        public OtherCostsSection(Node node) : base(node) { }

    }
}
