using System;

namespace Dalrilia.Model
{
    /// <summary>
    /// Wages after bonus and commission, worked out from the employee's lines each time; values are
    /// never stored.
    /// </summary>
    [Serializable]
    public class AmendedWages : EmployeeBudgetData
    {
        internal override ValueList Values => this;

        /// <summary>
        /// Build the in-memory clone of a user defined node for calculation purposes
        /// </summary>
        /// <param name="parent">The parent ForecastEntity of the clone being built</param>
        public AmendedWages(ForecastEntity parent) : base(parent) { }

        /// <summary>
        /// Build a user-defined node based on a pre-existing node
        /// </summary>
        /// <param name="node">The node to be built from</param>
        public AmendedWages(Node node) : base(node) { }

        public override decimal this[int index]
        {
            get
            {
                // Wages times the cumulative bonus factor, plus commission. Example: 1000 × 1.1 +
                // 50 = 1150.
                return Employee.EmployeeWages[index] * Employee.CumulativeBonuses[index] + Employee.Commission[index];
            }
            // Writes are ignored, since the value is always derived.
            set { }
        }

        public override decimal GetBalance(int index)
        {
            decimal value = 0;
            // The balance starts at -1 so the opening period is included.
            for (int i = -1; i <= index; i++)
            {
                value += this[i];
            }
            return value;
        }

        public override decimal GetTotal(int startIndex, int endIndex)
        {
            decimal value = 0;
            // Both ends are inclusive; a start past the end gives 0.
            for (int i = startIndex; i <= endIndex; i++)
            {
                value += this[i];
            }
            return value;
        }
    }
}
