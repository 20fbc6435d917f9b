/*
 * Trade creditors system record: cost invoices and payments grouped from the cost records feed it.
 * CalculateTradeBalance works out payments for actual periods from the known balance and works out
 * the creditor balance for later periods. It then recalculates the main bank account and spreads
 * the opening payments into daily payments.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class TradeCreditorsRecord : SystemTradeBalancesRecord, Payable, ReceivableDerivable, DailyCashFlowPaymentable
    {
        public override Display Display => Display.NegativeBalance;

        public override IEnumerable<BudgetData> MoreDisplayedBudgetData =>
            new BudgetData[] { OpeningCashFlow, OpeningBalance, GrossInvoices, GrossCashFlow, TradeBalance, DailyCashFlowPayment };

        public override BudgetData OpeningCashFlow => GetChild<OpeningPayments>();

        public override BudgetData OpeningBalance => GetChild<OpeningBalances>();

        public override BudgetData GrossInvoices => GetChild<TotalGrossCostsInvoicesGrouped>();

        public override BudgetData GroupedCashFlow => GetChild<TotalGrossPaymentsGrouped>();

        public override BudgetData GrossCashFlow => GetChild<GrossPayments>();

        public override BudgetData TradeBalance => GetChild<TradeCreditors>();

        public BudgetData PayableInvoices => (BudgetData)OpeningBalance.Multiply(0);

        public BudgetData PayableBalance => (BudgetData)OpeningBalance.Multiply(0);

        public BudgetData DailyCashFlowPayment => GetChild<DailyCashFlowPayments>();

        public TradeCreditorsRecord(ForecastEntity parent) : base(parent) { }
        public TradeCreditorsRecord(Node node) : base(node) { }

        internal override void InitOpenings()
        {
            base.InitOpenings();
            TradeBalance.FakeInit();
        }

        protected override void CalculateTradeBalance(Currency currency, Budget budget)
        {
            Result tradeBalanceTemp = TradeBalance[currency, budget];
            Result grossInvoicesTemp = GrossInvoices[currency, budget];
            Result openingBalanceTemp = OpeningBalance[currency, budget];
            Result grossCashFlowTemp = GrossCashFlow[currency, budget];

            // Periods up to CurrentActualsIndex are actuals. With index 3 and a first data period
            // of 0, periods 0 to 3 take the first loop and periods 4 to EndIndex, inclusive, take
            // the second.
            int fromActualsIndex = tradeBalanceTemp.Forecast.CurrentActualsIndex + 1;
            int to = tradeBalanceTemp.EndIndex;

            for (int i = tradeBalanceTemp.Forecast.FirstDataPeriodIndex; i < fromActualsIndex; i++)
            {
                // In actual periods the balance is given, so cash flow is solved as invoices minus
                // balance; invoices of 1,000 and a balance of 400 give 600.
                grossCashFlowTemp[i] = grossInvoicesTemp[i] - tradeBalanceTemp[i];
            }

            for (int i = fromActualsIndex; i <= to; i++)
            {
                // In forecast periods the balance is opening plus invoices less grouped payments;
                // for example, 0 + 1,000 - 700 = 300.
                tradeBalanceTemp[i] = openingBalanceTemp[i] + grossInvoicesTemp[i] - GroupedCashFlow[currency, budget][i];
            }

            // The bank account is recalculated once the balances exist, before the daily spread.
            Forecast.MainBankAccount.CalculateInclDependants(false);
            Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], OpeningCashFlow[currency, budget], (int)DCFrequencyId, DayIndex, Dalrilia.Common.Display.Balance);
        }
    }
}
