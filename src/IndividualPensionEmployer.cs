/*
 * Adds nothing to EmployeeBudgetData; both constructors only forward to their base class
 * counterparts.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class IndividualPensionEmployer : EmployeeBudgetData
    {
        public IndividualPensionEmployer(ForecastEntity parent)
            : base(parent)
        {
        }

        public IndividualPensionEmployer(Node node)
            : base(node)
        {
        }
    }
}
