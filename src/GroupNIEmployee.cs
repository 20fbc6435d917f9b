/*
 * Adds nothing to EmployeeBudgetData; both constructors only forward to the base class.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class GroupNIEmployee : EmployeeBudgetData
    {
        public GroupNIEmployee(ForecastEntity parent)
            : base(parent)
        {
        }

        public GroupNIEmployee(Node node)
            : base(node)
        {
        }
    }
}
