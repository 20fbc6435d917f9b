/*
 * Defines a read-only balance line with no opening, derived only by DebitCard. As a balance
 * without an opening, a dialog entry's previous value starts at zero plus earlier movements.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Linq.Expressions;
using System.Collections.Generic;

namespace Dalrilia.Model
{
	public class TotalAdditions : SubBudgetData
	{
		public override bool AllowValueEntry => false;

		public override bool IsBalance => true;
		public override bool HasOpening => false;

		public override IEnumerable<NodeType> ValidDerivationTypes
		{
			get
			{
				yield return NodeType.DebitCard;
			}
		}

		public TotalAdditions(BudgetData parent) : base(parent) { }
		public TotalAdditions(Node node) : base(node) { }
	}
}
