/*
 * Represents a department node that can always be deleted and saves its enabled flag when it
 * changes. It also exposes a department-wide percentage switch that is stored on its overheads and
 * costs child sections.
 */
using System.Collections.Generic;
using System.Linq;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class Department : ForecastEntity, IDbTable_Department
    {
        private bool _isEnabled;

        public override bool CanDelete { get { return true; } }

        /// <summary>
        /// Yields the single print-total-average option taken from the department's children.
        /// </summary>
        public IEnumerable<Option> DepartmentOptions
        {
            get
            {
                yield return GetChild<DepartmentPrintOnPnLTotalAvgOption>();
            }
        }

        /// <summary>
        /// Saving happens only when the value really changes, so assigning the current value does
        /// nothing.
        /// </summary>
        public bool IsEnabled
        { get { return _isEnabled; } set { if (_isEnabled == value) return; _isEnabled = value; DalriliaDb.Save(() => IsEnabled); } }

        public bool ShowDepartmentPercentage
        {
            get
            {
                // Reads the first overheads or costs child section; with none present, the flag
                // reads as false.
                Node section = Node.GetExistingChildNodesOfType(NodeType.OverheadsSection, NodeType.CostsSection).FirstOrDefault();
                return section != null && ((Section)section.ForecastEntity).ShowDepartmentPercentage;
            }
            set
            {
                // Writes the value to every such section; ToList takes a snapshot of the matching
                // nodes before the loop runs.
                foreach (Node parentSection in Node.GetExistingChildNodesOfType(NodeType.OverheadsSection, NodeType.CostsSection).ToList())
                {
                    ((Section)parentSection.ForecastEntity).ShowDepartmentPercentage = value;
                }
            }
        }

        public Department(ForecastEntity parent) : base(parent) { }
        public Department(Node node) : base(node) { }
    }
}
