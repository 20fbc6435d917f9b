/*
 * Adds nothing to EmployeeBudgetData; both constructors only forward to the base class.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class GroupNIEmployer : EmployeeBudgetData
    {
        public GroupNIEmployer(ForecastEntity parent)
            : base(parent)
        {
        }

        public GroupNIEmployer(Node node)
            : base(node)
        {
        }
    }
}
