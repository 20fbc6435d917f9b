/*
 * Transfer in and out budget data with financial and cash actuals that accepts direct value entry.
 * It can be derived only as a transfer in from capital or from retained earnings.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
	public class TransferInOut : BudgetData
    {       
        public override ActualsMode ActualsMode => ActualsMode.FinancialAndCash;

        public override bool AllowValueEntry => true;

        public override IEnumerable<NodeType> ValidDerivationTypes => new NodeType[] { NodeType.TransferInFromCapital, NodeType.TransferInFromRetainedEarnings };

        public TransferInOut(ForecastEntity parent) : base(parent)
        {
        }
        public TransferInOut(Node node) : base(node)
        {
        }
    }
}
