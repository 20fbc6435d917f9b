/*
 * Specializes the loans section for factoring: it allows only distribution channel factoring nodes
 * and financing records. Otherwise it inherits all behaviour from LoansSection, and both
 * constructors simply pass their argument through.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class FactoringSection : LoansSection
    {
        #region Public Properties

        public override IEnumerable<NodeType> ValidNodeTypes => new[] { NodeType.DistributionChannelFactoring };

        public override IEnumerable<NodeType> ValidRecordTypes => new[] { NodeType.FinancingRecord };

        #endregion

        #region Constructors

        public FactoringSection(Forecast parent) : base(parent)
        {
        }

        public FactoringSection(Node node) : base(node)
        {
        }

        #endregion
    }
}
