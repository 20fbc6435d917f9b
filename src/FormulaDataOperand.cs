/*
 * Formula operand that takes its values from another node. Its single reference child points at a
 * target whose entity must be FormulaSelectable, and that entity's formula data becomes this
 * operand's values.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class FormulaDataOperand : FormulaOperand, IReferenceSource
    {
        public int? SourceNodeId => FormulaData.NodeId;
        public SingleReferenceNode ReferenceNode => GetChild<SingleReferenceNode>();
        public override Derivable Values
        {
            get
            {
                // The values are resolved on the first read and cached in _values; later reads
                // reuse them.
                if (_values == null)
                    _values = ((FormulaSelectable)ReferenceNode.TargetNode.Entity).FormulaData;
                return _values;
            }
        }

        public FormulaDataOperand(ForecastEntity parent) : base(parent)
        {
        }
        public FormulaDataOperand(Node node) : base(node)
        {
        }
    }
}
