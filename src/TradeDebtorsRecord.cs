/*
 * Trade debtors system record: sales invoices and receipts grouped from the income records feed a
 * debtor balance that Calculator.CalculateDebtorsLessBadDebts computes. After that the main bank
 * account is recalculated and the opening receipts are spread into daily receipts. It exposes its
 * figures for Receivable and OpeningBalance times zero for Payable.
 */
using Dalrilia.Common;
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    public class TradeDebtorsRecord : SystemTradeBalancesRecord, Receivable, ReceivableDerivable, Payable, DailyCashFlowReceiptable
    {
        public override Display Display => Display.Balance;
        public override IEnumerable<BudgetData> MoreDisplayedBudgetData =>
            new BudgetData[] { OpeningCashFlow, OpeningBalance, GrossInvoices, GrossCashFlow, TradeBalance, DailyCashFlowReceipt };

        public override BudgetData OpeningCashFlow => GetChild<OpeningReceipts>();

        public override BudgetData OpeningBalance => GetChild<OpeningBalances>();

        public override BudgetData GrossInvoices => GetChild<TotalGrossSalesInvoicesGrouped>();

        public override BudgetData GroupedCashFlow => GetChild<TotalGrossReceiptsGrouped>();

        public override BudgetData GrossCashFlow => GetChild<GrossReceipts>();

        public override BudgetData TradeBalance => GetChild<TradeDebtors>();

        public BudgetData ReceivableInvoices => GrossInvoices;

        public BudgetData Receipts => GrossCashFlow;

        public BudgetData ReceivableBalance => TradeBalance;

        public BudgetData PayableInvoices => (BudgetData)OpeningBalance.Multiply(0);

        public BudgetData PayableBalance => (BudgetData)OpeningBalance.Multiply(0);

        public BudgetData DailyCashFlowReceipt => GetChild<DailyCashFlowReceipts>();

        /// <summary>
        /// One lock per instance; it serialises CalculateTradeBalance runs on the same record.
        /// </summary>
        private object toLock = new object();

        public TradeDebtorsRecord(ForecastEntity parent) : base(parent) { }
        public TradeDebtorsRecord(Node node) : base(node) { }

        internal override void InitOpenings()
        {
            base.InitOpenings();
            TradeBalance.FakeInit();
        }

        protected override void CalculateTradeBalance(Currency currency, Budget budget)
        {
            lock (toLock)
            {
                // Repeats the sum done in the base Calculate so that the cash flow is current
                // inside the lock before the debtor calculation runs.
                GrossCashFlow[currency, budget].Sum(GroupedCashFlow[currency, budget], OpeningCashFlow[currency, budget]);
                Calculator.CalculateDebtorsLessBadDebts(this, currency, budget);
                // Runs after the debtor step, as in the creditors record.
                Forecast.MainBankAccount.CalculateInclDependants(false);
                Calculator.CalculateDailyCashFlow(DailyCashFlowReceipt[currency, budget], OpeningCashFlow[currency, budget], (int)DCFrequencyId, DayIndex, Dalrilia.Common.Display.Balance);
            }
        }
    }
}
