using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class SalesSection : PnLSection
	{
		public override IEnumerable<NodeType> ValidNodeTypes
		{
			get
			{
			    yield return NodeType.Revenue;
			}
		}

		public override IEnumerable<NodeType> ValidRecordTypes
		{
			get
			{
			    // Order matters: DefaultRecordType walks these in turn, so IncomeRecord is picked first
			    // when the entity factory can build it.
			    yield return NodeType.IncomeRecord;
			    yield return NodeType.SeparatelyInvoicedIncomeRecord;
			    yield return NodeType.AccruedPrepaidIncomeRecord;
			}
		}

	    #region "Creators"

		public SalesSection(Forecast parent) : base(parent) { }

	    public SalesSection(Node node) : base(node) { }

	    #endregion
	}
}
