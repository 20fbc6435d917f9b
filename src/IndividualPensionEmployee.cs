/*
 * Adds nothing to EmployeeBudgetData; both constructors only forward to their base class
 * counterparts.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class IndividualPensionEmployee : EmployeeBudgetData
    {
        public IndividualPensionEmployee(ForecastEntity parent)
            : base(parent)
        {
        }

        public IndividualPensionEmployee(Node node)
            : base(node)
        {
        }
    }
}
