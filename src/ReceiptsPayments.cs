/*
 * Receipts and payments budget data, kept in cash actuals, that accepts direct value entry.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
	public class ReceiptsPayments : BudgetData
    {
        public override ActualsMode ActualsMode => ActualsMode.Cash;

        public override bool AllowValueEntry => true;

        /// <summary>
        /// Offers exactly three derivation types: receiving to capital, receiving to retained
        /// earnings and transferring to capital.
        /// </summary>
        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get
            {
                yield return NodeType.ReceiveToCapital;
                yield return NodeType.ReceiveToRetainedEarnings;
                yield return NodeType.TransferToCapital;
            }
        }

        public ReceiptsPayments(ForecastEntity parent) : base(parent)
        {
        }
        public ReceiptsPayments(Node node) : base(node)
        {
        }
    }
}
