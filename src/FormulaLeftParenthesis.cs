/*
 * Opening parenthesis in a formula; it acts as an operand whose values are the result of the
 * enclosed group.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class FormulaLeftParenthesis : FormulaOperand
    {
        /// <summary>
        /// Returns the operator result at the next position. A parenthesis in the last slot has no
        /// next position and yields null.
        /// </summary>
        public override Derivable Values => OrderIndex + 1 < Sliblings.Count ? FormulaDetails.GetOperatorResult(OrderIndex + 1) : null;

        public FormulaLeftParenthesis(ForecastEntity parent) : base(parent)
        {
        }
        public FormulaLeftParenthesis(Node node) : base(node)
        {
        }
    }
}
