/*
 * A per-employee wages line. It inherits totals with no value or total entry, and AmendedWages
 * reads it by period.
 */
using System;

namespace Dalrilia.Model
{
    [Serializable]
    public class EmployeeWages : EmployeeBudgetData
    {
        public EmployeeWages(ForecastEntity parent) : base(parent) { }
        public EmployeeWages(Node node) : base(node) { }
    }
}
