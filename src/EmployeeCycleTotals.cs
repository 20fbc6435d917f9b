using Dalrilia.Common;

namespace Dalrilia.Model
{
    /// <summary>
    /// An input builder, a copy of the EnteredData Budget Data.
    /// </summary>
    public class EmployeeCycleTotals : CycleTotals
    {
        #region Properties
        
        /// <summary>
        /// Shown as specified, and the user cannot enter values into these totals.
        /// </summary>
        public override Display Display
        {
            get { return Display.AsSpecified; }
        }

        public override bool AllowValueEntry
        {
            // Totals come from employee data only, so direct entry is blocked.
            get { return false; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent"></param>
        public EmployeeCycleTotals(ForecastEntity parent) : base(parent) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="node"></param>
        public EmployeeCycleTotals(Node node) : base(node) { }
        #endregion
    }
}
