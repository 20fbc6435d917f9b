/*
 * Defines a fixed section that derives directly from Section, so it offers no folder or record
 * adding, lists no valid record types and cannot be deleted.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Data.SqlClient;

namespace Dalrilia.Model
{
    public class ForecastRecordsSection : Section
    {
        public override bool CanDelete { get { return false; } }

        public override IEnumerable<NodeType> ValidRecordTypes
        {
            get
            {
                return new NodeType[0];
            }
        }


		public ForecastRecordsSection(Forecast parent) : base(parent) { }
		public ForecastRecordsSection(Node node) : base(node) { }
    }
}
