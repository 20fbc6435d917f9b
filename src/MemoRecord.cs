/*
 * Holds a single memo series that is shown, calculated, and used as both the formula target and
 * the list value. Options control where and how it prints on the profit and loss. The memo's
 * derivation type decides which statements show it, and calculating only runs that series' own
 * derivation.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoRecord : AddableRecord, FormulaSelectable, ICanImportValuesFromClipboard
    {
        /// <summary>
        /// Sales, costs, assets, capital and other memos appear on the profit and loss only. A
        /// numerical stock memo appears on the balance sheet only, and any other type appears on
        /// both.
        /// </summary>
        public override Display Display { get { return Memo.DerivationType == NodeType.MemoSales || Memo.DerivationType == NodeType.MemoCosts || Memo.DerivationType == NodeType.MemoAssets || Memo.DerivationType == NodeType.MemoCapital || Memo.DerivationType == NodeType.MemoOther ? Display.PnL : Memo.DerivationType == NodeType.MemoStockNumerical ? Display.BalanceSheet : Display.PnLAndBalanceSheet; } }
        public override bool DisplayRecordDetailsFirst { get { return false; } }

        public override IEnumerable<Option> RecordOptions
        {
            get
            {
                yield return GetChild<PrintOnPnLAfterGrossProfitOption>();
                yield return GetChild<PrintOnPnLAfterNetProfitOption>();
                yield return GetChild<PrintOnPnLTotalAvgOption>();
                yield return GetChild<PrintDecimalOption>();
            }
        }

        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get
            {
                return new BudgetData[] { Memo };
            }
        }

        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get { return DisplayedBudgetData; }
        }

        public BudgetData Memo { get { return GetChild<Memo>(); } }
        public BudgetData FormulaData { get { return Memo; } }

        public MemoRecord(ForecastEntity parent) : base(parent) { }
        public MemoRecord(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            Memo.Derivation.Calculate(currency, budget);
        }

        public BudgetData RecordListData { get { return Memo; } }
    }
}
