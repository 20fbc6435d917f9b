/*
 * Defines a fixed section that cannot be deleted, accepts ordinary and investment income records,
 * and inherits folder and record adding from CustomizableSection.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Data.SqlClient;

namespace Dalrilia.Model
{
    public class OtherIncomeSection : CustomizableSection
    {
        public override bool CanDelete { get { return false; } }

        public override IEnumerable<NodeType> ValidRecordTypes
        {
            get
            {
				yield return NodeType.IncomeRecord;
                yield return NodeType.InvestmentIncomeRecord;
            }
        }

		public OtherIncomeSection(Forecast parent) : base(parent) { }
		public OtherIncomeSection(Node node) : base(node) { }

    }
}
