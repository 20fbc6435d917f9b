/*
 * Chooses which forecast node receives depreciation, offering the forecast's depreciation
 * destinations as the choices. When nothing is stored, the StoredValue getter falls back to a
 * default node. That default is the forecast's depreciation section if one exists, otherwise its
 * first Balance Sheet or Movement of Funds child. The default is kept only in this instance and is
 * not written back to the base stored value.
 */
using System.Collections.Generic;
using System.Linq;

using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

using NodeType = Dalrilia.Common.NodeType;

namespace Dalrilia.Model
{
    public class DepreciationDestination : SelectEntityOption
    {
        public override IEnumerable<IDbEntity> SelectableEntities
        {
            get { return Forecast.GetDepreciationDestinations(); }
        }

        private decimal? _storedValue;
        private Node _defaultDepreciationDestination;
        public override decimal? StoredValue
        {
            get
            {
                // Re-read on every get, so a value set through the base replaces an earlier
                // default.
                _storedValue = base.StoredValue;

                if (!_storedValue.HasValue)
                    SetDefaultDepreciationDestinationNodeId();
                return _storedValue;
            }
            set { base.StoredValue = _storedValue = value; }
        }

        public DepreciationDestination(ForecastEntity parent) : base(parent) { }
        public DepreciationDestination(Node node) : base(node) { }

        internal void SetDefaultDepreciationDestinationNodeId()
        {
            // Fixed Asset Register: the forecast's depreciation section
            var fixedAssetRegister = Forecast.Node.GetExistingChildNodesOfType(NodeType.DepreciationSection).FirstOrDefault();
            // Once a default node is cached, neither branch replaces it, so a depreciation section
            // added later does not change the default.
            if (_defaultDepreciationDestination == null
                && fixedAssetRegister == null
                )
            {
                // Balance Sheet or Movement of Funds
                _defaultDepreciationDestination = Forecast.Node.GetExistingChildNodesOfType(NodeType.BalanceSheet, NodeType.MovementOfFunds).FirstOrDefault();
            }
            
            if (_defaultDepreciationDestination == null
                && fixedAssetRegister != null
                )
            {
                _defaultDepreciationDestination = fixedAssetRegister;
            }

            _storedValue = _defaultDepreciationDestination.NodeId;
        }

    }
}
