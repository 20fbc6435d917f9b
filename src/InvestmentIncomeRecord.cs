/*
 * Treats investment income as received in full: receipts equal the income series. Those receipts
 * are spread into a daily cash flow using the record's frequency and day index. The income series
 * is also the formula target and the list value, and receivable derivations come from interest
 * payments.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class InvestmentIncomeRecord : CustomizableRecord, Profitable, FormulaSelectable, ReceivableDerivable, ICanImportValuesFromClipboard, DailyCashFlowReceiptable
    {
        public override Display Display { get { return Display.PnLAndBalanceSheet; } }

        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get
            {
                return new BudgetData[] { NetProfit };
            }
        }

        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                return new BudgetData[] { NetProfit, Receipts, DailyCashFlowReceipt };
            }
        }

        public IEnumerable<NodeType> ReceivableDerivationTypes
        {
            get { return new[] { NodeType.InterestPayments }; }
        }

        public BudgetData NetProfit { get { return GetChild<InvestmentIncome>(); } }
        public BudgetData NetProfitAfterTransfer { get { return NetProfit; } }
        public BudgetData Transfer { get { return null; } }
        public BudgetData Receipts { get { return GetChild<GrossReceipts>(); } }
        public BudgetData DailyCashFlowReceipt { get { return GetChild<DailyCashFlowReceipts>(); } }
        public BudgetData FormulaData { get { return NetProfit; } }
        
        public InvestmentIncomeRecord(ForecastEntity parent) : base(parent) { }
        public InvestmentIncomeRecord(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            // Receipts are first set from income through the actuals periods, then copied from the
            // whole income series, before the daily spread reads them.
            int firstDataPeriodIndex = Forecast.FirstDataPeriodIndex;
            for (int i = firstDataPeriodIndex; i <= Forecast.CurrentActualsIndex; i++)
            {
                Receipts[currency, budget][i] = NetProfit[currency, budget][i];
            }
            Receipts[currency, budget].Copy(NetProfit[currency, budget]);
            // The daily spread has to follow the copy, because it reads the receipts just written.
            Calculator.CalculateDailyCashFlow(DailyCashFlowReceipt[currency, budget], Receipts[currency, budget], (int)DCFrequencyId, DayIndex, Display.PnLAndBalanceSheet);
        }

        public BudgetData RecordListData { get { return NetProfit; } }
    }
}
