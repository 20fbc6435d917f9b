/*
 * Closing parenthesis in a formula; it keeps the base operand's temporary values and adds no
 * behaviour.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class FormulaRightParenthesis : FormulaOperand
    {
        public FormulaRightParenthesis(ForecastEntity parent) : base(parent)
        {
        }
        public FormulaRightParenthesis(Node node) : base(node)
        {
        }
    }
}
