/*
 * Base for profit-and-loss records that are invoiced separately from their profit. It lets the
 * bank account be changed and the record be eliminated, shows net profit, gross cash flow and
 * trade balance by default, and widens the set of derivations from which receivables may be built.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public abstract class SeparatelyInvoicedPnLRecord : PnLRecord, ICanImportValuesFromClipboard
    {
        #region Display
        public override bool CanChangeBankAccount { get { return true; } }
        public override bool CanEliminate { get { return true; } }
        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get
            {
                return new List<BudgetData>
                    {
                        NetProfit,
                        GrossCashFlow,
                        TradeBalance
                    };
            }
        }
        #endregion

        #region Child Nodes
        #region ChildNode Data
        
        #region SalesTax
        /// <summary>
        /// Ten derivation types are offered, covering percentage, target-met, waterfall, group-sum,
        /// postcode-group and link derivations.
        /// </summary>
        public override IEnumerable<NodeType> ReceivableDerivationTypes
        {
            get
            {
                yield return NodeType.PercentOfAnotherRecord;
                yield return NodeType.PercentOfTargetMetDerivation;
                yield return NodeType.PercentWaterFallDerivation;
                yield return NodeType.SumOfAutomobileGroup;
                yield return NodeType.SumOfHumanResourceTaxGroup;
                yield return NodeType.SumOfPropertyTaxGroup;
                yield return NodeType.AutomobilePostcodeGroup;
                yield return NodeType.HumanResourcePostcodeGroup;
                yield return NodeType.PropertyPostcodeGroup;
                yield return NodeType.LinkDerivation;
            }
        }
        #endregion SalesTax
        #endregion
        #endregion

        public SeparatelyInvoicedPnLRecord(ForecastEntity parent) : base(parent) { }
        public SeparatelyInvoicedPnLRecord(Node node) : base(node) { }

        #region Cashflow Support
        /// <summary>
        /// Cash-flow record lists read this record through its net profit.
        /// </summary>
        public BudgetData RecordListData { get { return NetProfit; } }
        #endregion
    }
}
