/*
 * Multiplication operator for formulas; an identity of one leaves a value unchanged.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class FormulaMultiply : FormulaOperator
    {
        public override decimal Identity => decimal.One;

        public FormulaMultiply(ForecastEntity parent) : base(parent)
        {
        }
        public FormulaMultiply(Node node) : base(node)
        {
        }

        internal override Derivable Calculate(Derivable lhs, Derivable rhs)
        {
            // Copies lhs into this operator's Values, multiplies them by rhs and returns those
            // values as the result.
            return Values.Copy(lhs).Multiply(rhs);
        }
    }
}
