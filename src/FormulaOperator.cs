/*
 * Base for binary formula operators; each one supplies an identity value and combines a left and a
 * right Derivable into a result.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public abstract class FormulaOperator : FormulaOperand
    {
        public abstract decimal Identity { get; }
        internal abstract Derivable Calculate(Derivable lhs, Derivable rhs);

        public FormulaOperator(ForecastEntity parent) : base(parent)
        {
        }
        public FormulaOperator(Node node) : base(node)
        {
        }
    }
}
