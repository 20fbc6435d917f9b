/*
 * Defines a forecast section that cannot be deleted and admits no record types, because
 * ValidRecordTypes returns an empty array on every read. Both constructors defer entirely to
 * Section.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class DepreciationSection : Section
    {
        #region Public Properties

        public override IEnumerable<NodeType> ValidRecordTypes => new NodeType[] { };

        public override bool CanDelete => false;

        #endregion

        #region Constructors

        public DepreciationSection(Forecast parent) : base(parent)
        {
        }

        public DepreciationSection(Node node) : base(node)
        {
        }

        #endregion
    }
}
