/*
 * Division operator for formulas; an identity of one leaves a value unchanged.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class FormulaDivide : FormulaOperator
    {
        public override decimal Identity => decimal.One;

        public FormulaDivide(ForecastEntity parent) : base(parent)
        {
        }
        public FormulaDivide(Node node) : base(node)
        {
        }

        internal override Derivable Calculate(Derivable lhs, Derivable rhs)
        {
            // Loads lhs into this operator's own Values through Copy, then divides those values by
            // rhs and returns them.
            return Values.Copy(lhs).Divide(rhs);
        }
    }
}
