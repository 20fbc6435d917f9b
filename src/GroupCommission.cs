/*
 * A per-employee commission line that inherits totals but allows no direct value or total entry.
 */
using System;

namespace Dalrilia.Model
{
    [Serializable]
    public class GroupCommission : EmployeeBudgetData
    {
        public GroupCommission(ForecastEntity parent) : base(parent) { }
        public GroupCommission(Node node) : base(node) { }
    }
}
