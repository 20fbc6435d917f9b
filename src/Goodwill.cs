/*
 * Goodwill budget line: an always-actual balance that accepts value entry and stays out of
 * consolidation. Its values can be derived only as a constant.
 */
namespace Dalrilia.Model;

using System.Collections.Generic;

using Dalrilia.Common;

public class Goodwill : DerivedBudgetData
{
    public override bool AllowValueEntry => true;

    public override bool IsConsolidation => false;

    public Goodwill(ForecastEntity parent)
        : base(parent)
    {
    }

    public Goodwill(Node node)
        : base(node)
    {
    }

    public override IEnumerable<NodeType> ValidDerivationTypes
    {
        get
        {
            yield return NodeType.Constant;
        }
    }

    public override ActualsMode ActualsMode => ActualsMode.AlwaysActual;

    public override bool IsBalance => true;
}
