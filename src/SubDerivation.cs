/*
 * Abstract derivation base that adds sub-derivation hooks. By default it offers no sub-derivation
 * options, reports its own node type as DerivationSubType, and lists NodeType.None as the only
 * ReplaceValueList entry. Subclasses override the virtual members to change these.
 */
using Dalrilia.Common;
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    public abstract class SubDerivation : Derivation
    {
        public override IEnumerable<ValueList> Inputs { get; }

        protected SubDerivation(ForecastEntity parent)
            : base(parent)
        {
        }

        protected SubDerivation(Node node)
            : base(node)
        {
        }

        public virtual IEnumerable<Option> SubDerivationOptions
        {
            get { return Enumerable.Empty<Option>(); }
        }

        public NodeType DerivationSubType
        {
            get { return this.NodeType; }
        }

        public virtual IEnumerable<NodeType> ReplaceValueList
        {
            get
            {
                yield return NodeType.None;
            }
        }
    }
}
