/*
 * Holds the retention schemes; each newly added scheme gets a starting band with both values 0
 * through AddBanding(0, 0). Clone empties the node's children and then rebuilds one scheme per
 * source item, cloning each in order.
 */
using System.Linq;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class ContractRetentionSchemeCollection : ClonableCollection<ContractRetentionScheme>, Cloneable<ContractRetentionSchemeCollection>
    {
        public ContractRetentionSchemeCollection(ForecastEntity parent)
            : base(parent)
        {
        }

        public ContractRetentionSchemeCollection(Node node)
            : base(node)
        {
        }

        public override ContractRetentionScheme AddItemAt(int index)
        {
            ContractRetentionScheme scheme = base.AddItemAt(index);
            scheme.RetentionBanding.AddBanding(0, 0);
            return scheme;
        }

        public void Clone(ContractRetentionSchemeCollection collection)
        {
            base.Clone(collection);

            // Delete defaults from template.
            this.Node.ClearChildren();

            // Because the children were cleared first, each new scheme lands at the same index as
            // its source.
            for (int i = 0; i < collection.Count; i++)
            {
                this.AddItemAt(i).Clone(collection[i]);
            }
        }
    }
}
