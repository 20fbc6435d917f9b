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
			    // Order matters: DefaultRecordType walks these in turn, so Invoice is picked first
			    // when the entity factory can build it.
			    yield return NodeType.Invoice;
			    yield return NodeType.SalesOrder;
			    yield return NodeType.Quote;
			}
		}

	    #region "Creators"

		public SalesSection(Forecast parent) : base(parent) { }

	    public SalesSection(Node node) : base(node) { }

	    #endregion
	}
}
