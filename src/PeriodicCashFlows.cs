/*
 * Daily cash flow lines. Two query lines total daily payments and receipts, including openings,
 * and carry opposite Sign values. Four derived lines hold the bank balance, bank transfers,
 * payments and receipts. Payments and transfers are shaded read-only, while receipts use plain
 * actual/budget entry display. The bank balance is the only one of the four derived lines marked
 * as a balance.
 */
namespace Dalrilia.Model
{
    using System.Collections.Generic;

    using Dalrilia.Common;

    public class TotalDCPayments : QueryBudgetData
    {
        // Warning!!  big hassle to change to ForecastQueryBudgetDataCalculatedOpening without losing data.

        public override ActualsMode ActualsMode => ActualsMode.AlwaysBudgeted;

        /// <summary>
        /// Opening values are summed here, which ForecastQueryBudgetDataCalculatedOpening seals to
        /// false; this is why the base class cannot simply be swapped.
        /// </summary>
        public override bool SumOpening => true;

        /// <summary>
        /// Payments total at -1 while TotalDCReceipts uses 1, so the two totals carry opposite
        /// signs.
        /// </summary>
        public override int? Sign => -1;

        public override IEnumerable<NodeType> BudgetDataToSum
        {
            // Each total sums a single node type: DailyCashFlowPayments here and
            // DailyCashFlowReceipts in TotalDCReceipts.
            get { yield return NodeType.DailyCashFlowPayments; }
        }

        public TotalDCPayments(ForecastEntity parent)
            : base(parent)
        {
        }

        public TotalDCPayments(Node node)
            : base(node)
        {
        }
    }

    public class TotalDCReceipts : QueryBudgetData
    {
        // Warning!!  big hassle to change to ForecastQueryBudgetDataCalculatedOpening without losing data.

        public override ActualsMode ActualsMode => ActualsMode.AlwaysBudgeted;

        public override bool SumOpening => true;

        public override int? Sign => 1;

        public override IEnumerable<NodeType> BudgetDataToSum
        {
            get { yield return NodeType.DailyCashFlowReceipts; }
        }

        public TotalDCReceipts(ForecastEntity parent)
            : base(parent)
        {
        }

        public TotalDCReceipts(Node node)
            : base(node)
        {
        }
    }

    public class DailyCashFlowBankBalance : DerivedBudgetData
    {
        /// <summary>
        /// Marked as a balance, unlike the transfer, payment and receipt lines below.
        /// </summary>
        public override bool IsBalance => true;

        public DailyCashFlowBankBalance(ForecastEntity parent)
            : base(parent)
        {
        }

        public DailyCashFlowBankBalance(Node node)
            : base(node)
        {
        }
    }

    public class DailyCashFlowBankTransferInOut : DerivedBudgetData
    {
        public override Display Display => Display.ActualBudgetEntryShadedReadOnly;

        public DailyCashFlowBankTransferInOut(ForecastEntity parent)
            : base(parent)
        {
        }

        public DailyCashFlowBankTransferInOut(Node node)
            : base(node)
        {
        }
    }

    public class DailyCashFlowPayments : DerivedBudgetData
    {
        public override Display Display => Display.ActualBudgetEntryShadedReadOnly;

        public DailyCashFlowPayments(ForecastEntity parent)
            : base(parent)
        {
        }

        public DailyCashFlowPayments(Node node)
            : base(node)
        {
        }
    }

    public class DailyCashFlowReceipts : DerivedBudgetData
    {
        /// <summary>
        /// Receipts use plain ActualBudgetEntry display, unlike payments and transfers, which are
        /// shaded read-only.
        /// </summary>
        public override Display Display => Display.ActualBudgetEntry;

        public DailyCashFlowReceipts(ForecastEntity parent)
            : base(parent)
        {
        }

        public DailyCashFlowReceipts(Node node)
            : base(node)
        {
        }
    }
}
