/*
 * A per-employee PAYE line that inherits totals but allows no direct value or total entry.
 */
using System;

namespace Dalrilia.Model
{
    [Serializable]
    public class GroupPAYE : EmployeeBudgetData
    {
        public GroupPAYE(ForecastEntity parent) : base(parent) { }
        public GroupPAYE(Node node) : base(node) { }
    }
}
