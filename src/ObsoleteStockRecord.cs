/*
 * Obsolete stock provision whose write-off is the ObsoleteStockWriteOff child. Calculate first
 * recalculates the record of every Stock node in the forecast, then runs the base provisioning
 * calculation under the _calculatingParent guard.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class ObsoleteStockRecord : ProvisioningRecord
    {
        /// <summary>
        /// True while base.Calculate runs; a nested call to Calculate in that time still
        /// recalculates the stock records but skips the base pass, which stops re-entry.
        /// </summary>
        private bool _calculatingParent = false;

        public override IEnumerable<NodeType> NewProvisionDerivationTypes
        {
            get
            {
                yield return NodeType.OtherOverheadsProvisioning;
                yield return NodeType.LoanCapitalRepaid;
                yield return NodeType.Liability;
                yield break;
            }
        }
        public override BudgetData WriteOff => GetChild<ObsoleteStockWriteOff>();

        public ObsoleteStockRecord(ForecastEntity parent) : base(parent)
        {
        }
        public ObsoleteStockRecord(Node node) : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            foreach (Node stockNode in Forecast.Node.GetNodesOfType(NodeType.Stock))
            {
                stockNode.ForecastEntity.Record.Calculate(currency, budget);
            }

            if (!_calculatingParent)
            {
                _calculatingParent = true;
                base.Calculate(currency, budget);
                _calculatingParent = false;
            }
        }
    }
}
