/*
 * Configures a selection over forecasts. It references forecast conversions, searches and selects
 * Dalrilia nodes, uses DalriliaData as the data node type, and builds its tree from the global
 * root node. Its source node id comes from the owning Forecast's NodeId.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class ForecastSelection : Selection
    {
        public ForecastSelection(ForecastEntity parent) : base(parent)
        {
        }

        public ForecastSelection(Node node) : base(node)
        {
        }

        public override NodeType ReferenceableType
        {
            get { return NodeType.ForecastConversion; }
        }

        public override NodeType MaxSearchDepth
        {
            get { return NodeType.Dalrilia; }
        }

        public override NodeType SelectableNodeType
        {
            get { return NodeType.Dalrilia; }
        }

        public override NodeType DataNodeType
        {
            get { return NodeType.DalriliaData; }
        }


        public override Node SelectionTreeRootNode
        {
            get { return Node.ROOT; }
        }

        public override int? SourceNodeId
        {
            get { return Forecast.NodeId; }
        }

        /// <summary>
        /// Empty on purpose, so calculateParent is ignored and no calculation starts or propagates
        /// upward from this selection.
        /// </summary>
        public override void Calculate(bool calculateParent = true)
        {
            //Do never calculate a consolidation
        }
    }
}
