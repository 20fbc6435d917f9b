using System;

namespace Dalrilia.Model
{
    /// <summary>
    /// Base for employee lines: a total is shown but nothing is typed in.
    /// </summary>
    [Serializable]
    public abstract class EmployeeBudgetData : DerivedBudgetData
    {
        public override bool HasTotal { get { return true; } }
        public override bool AllowTotalEntry { get { return false; } }
        public override bool AllowValueEntry { get { return false; } }

        /// <summary>
        /// The parent must be an Employee, or the cast throws.
        /// </summary>
        public Employee Employee { get { return (Employee)ParentEntity; } }

        /// <summary>
        /// Build the in-memory clone of a user defined node for calculation purposes
        /// </summary>
        /// <param name="parent">The parent ForecastEntity of the clone being built</param>
        public EmployeeBudgetData(ForecastEntity parent) : base(parent) { }

        /// <summary>
        /// Build a user-defined node based on a pre-existing node
        /// </summary>
        /// <param name="node">The node to be built from</param>
        public EmployeeBudgetData(Node node) : base(node) { }
    }
}
