using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class FormulaPlus : FormulaOperator
    {
        public override decimal Identity => decimal.Zero;

        public FormulaPlus(ForecastEntity parent) : base(parent)
        {
        }
        public FormulaPlus(Node node) : base(node)
        {
        }
        /// <summary>
        /// Adds to a copy of the left side, so the lhs operand is left unchanged.
        /// </summary>
        internal override Derivable Calculate(Derivable lhs, Derivable rhs)
        {
            return Values.Copy(lhs).Add(rhs);
        }
    }
}
