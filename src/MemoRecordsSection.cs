/*
 * Defines a fixed section that cannot be deleted, accepts only memo records, and inherits folder
 * and record adding from CustomizableSection.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Data.SqlClient;

namespace Dalrilia.Model
{
	public class MemoRecordsSection : CustomizableSection
    {
        public override bool CanDelete { get { return false; } }

		public override IEnumerable<NodeType> ValidRecordTypes
        {
			get
			{
				yield return NodeType.MemoRecord;
			}
        }

		public MemoRecordsSection(Forecast parent) : base(parent) { }
		public MemoRecordsSection(Node node) : base(node) { }
	}
}
