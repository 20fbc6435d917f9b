/*
 * Defines a customizable forecast section that admits only assumption records and reports that it
 * cannot be deleted. Both constructors pass straight to the base: one takes the owning forecast,
 * the other an existing node.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class AssumptionsSection : CustomizableSection
    {
        #region Public Properties

        public override IEnumerable<NodeType> ValidRecordTypes => new[] { NodeType.AssumptionRecord };

        public override bool CanDelete => false;

        #endregion

        #region Constructors

        public AssumptionsSection(Forecast parent) : base(parent)
        {
        }

        public AssumptionsSection(Node node) : base(node)
        {
        }

        #endregion
    }
}
