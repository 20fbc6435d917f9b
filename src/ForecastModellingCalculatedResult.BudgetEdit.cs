/*
 * An abstract sub-budget-data base for views. It blocks value entry, allows only a simple value
 * derivation, and is built from a parent BudgetData or a node.
 */
namespace Dalrilia.Model;

using System.Collections.Generic;

using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

public abstract class BudgetDataView : SubBudgetData
{
    public override bool AllowValueEntry => false;

    public override IEnumerable<NodeType> ValidDerivationTypes
    {
        get { yield return NodeType.SimpleValue; }
    }

    public BudgetDataView(BudgetData parent)
        : base(parent) { }

    public BudgetDataView(Node node)
        : base(node) { }
}
