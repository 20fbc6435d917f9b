/*
 * Narrows the costs section so that it allows only distribution channel variable movement nodes
 * and only costs records. Everything else, including construction from a forecast or an existing
 * node, comes from CostsSection unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class ExtraOrdinarySection : CostsSection
    {
        #region Constructors

        public ExtraOrdinarySection(Forecast parent) : base(parent)
        {
        }

        public ExtraOrdinarySection(Node node) : base(node)
        {
        }

        #endregion Constructors

        #region Public Properties

        public override IEnumerable<NodeType> ValidNodeTypes => new[] { NodeType.DistributionChannelVariableMovement };

        public override IEnumerable<NodeType> ValidRecordTypes => new[] { NodeType.CostsRecord };

        #endregion Public Properties
    }
}
