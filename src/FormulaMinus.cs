/*
 * Subtraction operator for formulas, with an identity of zero.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class FormulaMinus : FormulaOperator
    {
        public override decimal Identity => decimal.Zero;

        public FormulaMinus(ForecastEntity parent) : base(parent)
        {
        }
        public FormulaMinus(Node node) : base(node)
        {
        }
        internal override Derivable Calculate(Derivable lhs, Derivable rhs)
        {
            // Copies lhs into this operator's Values, subtracts rhs and returns those values as
            // the result.
            return Values.Copy(lhs).Subtract(rhs);
        }
    }
}
