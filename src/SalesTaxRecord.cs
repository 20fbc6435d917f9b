/*
 * Keeps the sales tax system record. Calculate totals the tax on sales and on purchases and
 * derives the net tax receipts and payments. It can push those payments later by the deferral
 * setting, then sets the other debtors or creditors balance from what is due against what moved.
 * The bank account is then recalculated, and the net cash flow is spread into daily payment and
 * receipt figures.
 */
using Dalrilia.Common;
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    public class SalesTaxRecord : SystemRecord, Bookable, Receivable, ReceivableDerivable, DailyCashFlowReceiptable, DailyCashFlowPaymentable
    {
        public override Display Display => Display.Balance;
        public override IEnumerable<Option> RecordOptions => new Option[] { SalesTaxSchemeOption };
        public override IEnumerable<BudgetData> DisplayedBudgetData =>
            new BudgetData[]
            {
                TotalSalesTaxOnSales,
                TotalSalesTaxOnPurchases,
                NetReceiptsPayments
            };

        public IEnumerable<NodeType> ReceivableDerivationTypes => DueProfile.ValidTypes;

        public override IEnumerable<BudgetData> MoreDisplayedBudgetData =>
            new BudgetData[]
             {
                TotalSalesTaxOnSales,
                TotalSalesTaxOnPurchases,
                TotalSalesTaxPaymentsDues,
                NetReceiptsPayments.GetChild<TotalSalesTaxPayments>(),
                NetReceiptsPayments.GetChild<TotalSalesTaxReceipts>(),
                NetReceiptsPayments,
                Asset.GetChild<OtherCreditors>(),
                Asset.GetChild<OtherDebtors>(),
                DailyCashFlowReceipt,
                DailyCashFlowPayment
             };
        public SalesTaxScheme SalesTaxScheme => (SalesTaxScheme)SalesTaxSchemeOption.SelectedItem;
        public SalesTaxSchemeOption SalesTaxSchemeOption => GetChild<SalesTaxSchemeOption>();
        public BudgetData TotalSalesTaxOnSales => GetChild<TotalSalesTaxOnSales>();

        public BudgetData TotalSalesTaxOnPurchases => GetChild<TotalSalesTaxOnPurchases>();

        public BudgetData TotalSalesTaxPaymentsDues => GetChild<TotalSalesTaxPaymentsDues>();

        /// <summary>
        /// Receivable sees the payment dues figure as its invoices and the net receipts and
        /// payments as its receipts.
        /// </summary>
        public BudgetData ReceivableInvoices => TotalSalesTaxPaymentsDues;

        public TotalSalesTaxNetReceiptsPayments NetReceiptsPayments => GetChild<TotalSalesTaxNetReceiptsPayments>();

        public BudgetData GrossCashFlow => NetReceiptsPayments;

        public BudgetData ReceivableBalance => GetChild<OtherDebtorsCreditors>();

        public BudgetData Receipts => GrossCashFlow;

        public BudgetData Asset => ReceivableBalance;

        public virtual BudgetData DailyCashFlowPayment => GetChild<DailyCashFlowPayments>();
        public virtual BudgetData DailyCashFlowReceipt => GetChild<DailyCashFlowReceipts>();

        public SalesTaxRecord(ForecastEntity parent) : base(parent) { }
        public SalesTaxRecord(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            // Cached results for this record, budget and currency are cleared before anything is
            // recomputed.
            Forecast.ClearCalculatedResultValueCache(NodeId, budget.NodeId, currency.NodeId);
            base.Calculate(currency, budget);

            if (IsConsolidation)
                return;

            // The flag stays set while this record's figures are rebuilt and is cleared before the
            // bank account recalculates from them.
            NeedsToCalculate = true;
            Derivable totalSalesTaxCollected = new TempValueList(Forecast);
            // Purchase and sales tax are summed into a scratch list that serves as the amount due
            // in the balance step.
            totalSalesTaxCollected.Sum(TotalSalesTaxOnPurchases[currency, budget], TotalSalesTaxOnSales[currency, budget]);

            GrossCashFlow.Derivation.Calculate(currency, budget);

            // Deferral shifts each period's cash flow later by the setting. With 2 months and an
            // EndIndex of 11, index 0 lands on 2 and index 9 lands on 11. The loop stops at index
            // 10 because 12 passes EndIndex, and indices 0 and 1 keep their reset value.
            if (Forecast.Settings.DeferredPaymentMonths > 0)
            {
                Derivable bankTemp = new TempValueList(Forecast);
                bankTemp.Copy(GrossCashFlow[currency, budget]);
                GrossCashFlow[currency, budget].Reset();
                for (int i = 0; i < bankTemp.EndIndex; i++)
                {
                    if (i + Forecast.Settings.DeferredPaymentMonths > GrossCashFlow[currency, budget].EndIndex)
                        break;
                    GrossCashFlow[currency, budget][i + Forecast.Settings.DeferredPaymentMonths] = bankTemp[i];
                }
            }
            // Works on the deferred cash flow, so the balance carries tax due that has not yet
            // been paid after the delay.
            Calculator.DueBalance(totalSalesTaxCollected, GrossCashFlow[currency, budget], ReceivableBalance[currency, budget]);
            NeedsToCalculate = false;
            BankAccount.Calculate(currency, budget);
            // Daily payments and receipts are spread from the net figure, the payments only and
            // the receipts only.
            Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], NetReceiptsPayments[currency, budget], (int)DCFrequencyId, DayIndex, Dalrilia.Common.Display.PaymentsOnly);
            Calculator.CalculateDailyCashFlow(DailyCashFlowReceipt[currency, budget], NetReceiptsPayments[currency, budget], (int)DCFrequencyId, DayIndex, Dalrilia.Common.Display.ReceiptsOnly);
        }

        internal override void InitOpenings()
        {
            base.InitOpenings();
            ReceivableBalance.FakeInit();
        }
    }
}
