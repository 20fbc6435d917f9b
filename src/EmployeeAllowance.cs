/*
 * Adds nothing to EmployeeBudgetData; both constructors only forward to the base class.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class EmployeeAllowance : EmployeeBudgetData
    {
        public EmployeeAllowance(ForecastEntity parent)
            : base(parent)
        {
        }

        public EmployeeAllowance(Node node)
            : base(node)
        {
        }
    }
}
