/*
 * A retention scheme is a collection of bandings whose first item serves as RetentionBanding. It
 * can be deleted only when it is not the settings' default scheme and no record nodes refer to it.
 * Those records are found through DalriliaDb.GetRecordNodeIdsByPensionScheme for this scheme's
 * node. Cloning copies the base data and then the retention banding.
 */
using System.Collections.Generic;
using System.Linq;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class ContractRetentionScheme : EntityCollection<Banding>, Cloneable<ContractRetentionScheme>
    {
        public override bool CanDelete
        {
            get { return (this != this.Forecast.Settings.ContractRetentionSchemeCollection.DefaultItem) && this.GetReferenceNodes().Count() == 0; }
        }

        /// <summary>
        /// RetentionBanding is the item at index 0, so the scheme must hold at least one item.
        /// </summary>
        public Banding RetentionBanding { get { return this[0]; } }

        public ContractRetentionScheme(ForecastEntity parent)
            : base(parent)
        {
        }

        public ContractRetentionScheme(Node node)
            : base(node)
        {
        }

        public override bool RemoveItemAt(int index)
        {
            var item = this[index];
            return Remove(this[index]);
        }

        public void Clone(ContractRetentionScheme retentionScheme)
        {
            base.Clone(retentionScheme);
            this.RetentionBanding.Clone(retentionScheme.RetentionBanding);
        }

        internal override IEnumerable<Node> GetReferenceNodes()
        {
            foreach (int nodeId in DalriliaDb.GetRecordNodeIdsByPensionScheme(this.Node))
            {
                yield return Node.GetNode(nodeId);
            }
        }
    }
}
