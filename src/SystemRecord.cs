/*
 * Base for system-maintained records that cannot be deleted and that accept only their own node
 * type. Calculate for one currency and budget fills in the main bank account and the local
 * currency when they are unset. The bulk Calculate runs the calculator over all currencies and
 * budgets, and SaveValues stores the result of each child figure.
 */
using Dalrilia.Common;
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    public abstract class SystemRecord : Record, IFlagCalculationNeeded
    {
        public bool NeedsToCalculate { get; set; }
        public override bool CanDelete => false;

        public SystemRecord(ForecastEntity parent) : base(parent) { }
        public SystemRecord(Node node) : base(node) { }

        public override IEnumerable<NodeType> ValidNodeTypes => new List<NodeType> { NodeType };

        public override void Calculate(Currency currency, Budget budget)
        {
            if (BankNodeId == null)
            {
                BankNodeId = Forecast.MainBankAccount.NodeId;
            }
            if (CurrencyNodeId == null)
                CurrencyNodeId = Forecast.LocalCurrency.NodeId;
        }

        internal override void Calculate(bool calculateReferencing, bool calculateSystemRecords)
        {
            using (new WaitCursor())
            {
                Calculator.Calculate(this, Currencies, Budgets);
                // Marks the whole forecast as needing recalculation once this record is done.
                Forecast.IsRecalcNeeded = true;
            }
        }

        public void SaveValues()
        {
            foreach (Node item in Node.GetExistingChildNodesOfType(NodeType.BudgetData).ToList())
            {
                BudgetData budgetDataNode = (BudgetData)item.Entity;
                budgetDataNode.Result.SaveSystemRecordResult(budgetDataNode);
            }
        }
    }
}
