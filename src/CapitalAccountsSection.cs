/*
 * Defines a fixed forecast section that cannot be deleted and holds capital changes or capital
 * reserve records, with folder and record adding inherited from CustomizableSection.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Data.SqlClient;

namespace Dalrilia.Model
{
	public class CapitalAccountsSection : CustomizableSection
	{
		public override bool CanDelete { get { return false; } }

		public override IEnumerable<NodeType> ValidRecordTypes
		{
			get
			{
                yield return NodeType.CapitalChangesRecord;
                yield return NodeType.CapitalReserveRecord;
            }
		}

		public CapitalAccountsSection(Forecast parent) : base(parent) { }
		public CapitalAccountsSection(Node node) : base(node) { }
	}
}
