/*
 * Models stock made from components, whose additions are the total of its StockComponents child.
 * Changing the record's bank or sales tax rate pushes the same value down to every component
 * before storing it. Calculate does not run an inherited calculation. Instead, it clears the
 * forecast's cached results for this record, budget and currency, has the calculator work out the
 * stock balance, and copies stock usage into the net-costs-less-transfer list. Currency cannot be
 * changed on this record, and its record details are the component collection.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class StockMadeRecord : CustomizableRecord, Stock, ICanImportValuesFromClipboard, IHaveStockCompoments
    {
        #region Display
        public override Display Display
        {
            get { return Display.Value; }
        }
        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get
            {
                return new List<BudgetData>
                    {
                       StockUsage,
                       StockBalance,
                       AddToStock
                    };
            }
        }
        /// <summary>
        /// This matches DisplayedBudgetData exactly, so the longer view shows nothing extra.
        /// </summary>
        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                return new List<BudgetData>
                {
                   StockUsage,
                   StockBalance,
                   AddToStock
                };
            }
        }
        public override bool CanChangeSalesTax { get { return true; } }
        public override bool CanChangeCurrency { get { return false; } }
        public override bool DisplayRecordDetailsFirst { get { return false; } }

        public IEnumerable<NodeType> AddToStockDerivationTypes
        {
            get
            {
                // The unit-based types are added only when usage is derived from sales units. The
                // value-based types use the made-stock variants of the days-cover, minimum-level
                // and value derivations.
                if (StockUsage.Derivation is Model.SalesUnits)
                { 
                    yield return NodeType.PercentOfAnotherRecord;
                    yield return NodeType.StockMadeDaysCoverDerivation;
                    yield return NodeType.StockMadeMinimumLevelDerivation;
                    yield return NodeType.StockMadeValueDerivation;
                    yield return NodeType.UnitsDerivation;
                    yield return NodeType.SalesUnitsToValueDerivation; 
                    yield return NodeType.UnitsAndPriceDerivation;
                    yield return NodeType.LinkDerivation;
                }
                else
                {
                    yield return NodeType.PercentOfAnotherRecord;
                    yield return NodeType.StockMadeDaysCoverDerivation;
                    yield return NodeType.StockMadeMinimumLevelDerivation;
                    yield return NodeType.StockMadeValueDerivation;
                    yield return NodeType.LinkDerivation;
                }
            }
        }
        #endregion

        public override ForecastEntity RecordDetails { get { return StockComponentCollection; } }

        #region Child Nodes
        #region ChildNode Data
        public BudgetData StockUsage { get { return GetChild<Model.StockUsage>(); } }
        /// <summary>
        /// Additions to stock read the TotalComponents child.
        /// </summary>
        public BudgetData AddToStock { get { return GetChild<TotalComponents>(); } }
        public BudgetData StockBalance { get { return GetChild<StockOnHand>(); } }
        public BudgetData StockObsoleted { get { return GetChild<StockObsoleted>(); } }
        public BudgetData StockWriteOff { get { return GetChild<StockWriteOff>(); } }
        public StockComponents StockComponentCollection { get { return GetChild<Model.StockComponents>(); } }
        public BudgetData NetProfitAfterTransfer { get { return GetChild<Model.NetCostsLessTransferToStock>(); } }
        #region Node Overrides
        public override int? SalesTaxRateNodeId
        {
            get { return base.SalesTaxRateNodeId; }
            set
            {
                // Each component receives the new rate before the record's own value is set;
                // BankNodeId below follows the same order.
                foreach (StockComponentRecord stockComponent in StockComponentCollection)
                {
                    stockComponent.SalesTaxRateNodeId = value;
                }
                base.SalesTaxRateNodeId = value;
            }
        }
        public override int? BankNodeId
        {
            get { return base.BankNodeId; }
            set
            {
                foreach (StockComponentRecord stockComponent in StockComponentCollection)
                {
                    stockComponent.BankNodeId = value;
                }
                base.BankNodeId = value;
            }
        }
        #endregion

        #endregion
        #endregion

        #region Constructors
        public StockMadeRecord(ForecastEntity parent)
            : base(parent)
        { }

        public StockMadeRecord(Node node)
            : base(node)
        { }

        protected override void Init()
        {
            base.Init();
        }
        #endregion

        public override void Calculate(Currency currency, Budget budget)
        {
            Forecast.ClearCalculatedResultValueCache(NodeId, budget.NodeId, currency.NodeId);
            Calculator.StockBalance(this, currency, budget);

            // NetProfitAfterTransfer becomes a straight copy of stock usage, taken after the stock
            // balance step.
            NetProfitAfterTransfer[currency, budget].Copy(StockUsage[currency, budget]);
        }

        #region Cashflow Support
        public BudgetData RecordListData { get { return StockUsage; } }
        #endregion
    }
}
