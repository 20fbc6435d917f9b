/*
 * Tracks PAYE owed and paid as a cash-flow record. Calculate derives gross payments, works out the
 * balance due from invoices and payments, recalculates the bank account and spreads the payments
 * into daily cash flow. It does nothing for a consolidation. CorrectingPayeeBalance adjusts the
 * creditor and debtor parts of the balance against payments and then runs Calculate.
 */
using Dalrilia.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Dalrilia.Model
{
    public class PAYERecord : SystemRecord, Payable, ReceivableDerivable, DailyCashFlowPaymentable
    {
        public override Display Display { get { return Display.Cashflow; } }
        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get
            {
                return new BudgetData[] { PayableInvoices, GrossCashFlow };
            }
        }
        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                return new BudgetData[] { PayableInvoices, GrossCashFlow, PayableBalance.GetChild<OtherCreditors>(), 
                                             PayableBalance.GetChild<OtherDebtors>(), DailyCashFlowPayment };
            }
        }

        public IEnumerable<NodeType> ReceivableDerivationTypes
        {
            get
            {
                // The single derivation type is whatever PAYE payment method the forecast settings
                // currently hold.
                return new NodeType[] { Forecast.Settings.PAYEPaymentMethod };
            }
        }

        #region Payable Members

        public BudgetData GrossCashFlow { get { return GetChild<TotalPAYEPayments>(); } }
        public BudgetData PayableInvoices { get { return GetChild<TotalPAYE>(); } }
        public BudgetData PayableBalance { get { return GetChild<OtherDebtorsCreditors>(); } }
        public virtual BudgetData DailyCashFlowPayment { get { return GetChild<DailyCashFlowPayments>(); } }
        #endregion

        public PAYERecord(ForecastEntity parent) : base(parent) { }
        public PAYERecord(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            if (IsConsolidation)
                return;

            GrossCashFlow.Derivation.Calculate(currency, budget);

            // Gross payments are derived first because the due balance is computed from them. The
            // bank account recalculates only after the balance has been updated.
            Calculator.DuePayeeBalance(PayableInvoices[currency, budget], GrossCashFlow[currency, budget],
                PayableBalance[currency, budget], budget);
            BankAccount.Calculate(currency, budget);
            Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], GrossCashFlow[currency, budget], (int)DCFrequencyId, DayIndex, Display.Balancesheet);
        }
        public void CorrectingPayeeBalance(Currency currency, Budget budget)
        {
            OtherCreditors otherCreditors = PayableBalance[currency, budget].GetChild<OtherCreditors>();
            OtherDebtors otherDebtors = PayableBalance[currency, budget].GetChild<OtherDebtors>();
            Result grossCashFlow = GrossCashFlow[currency, budget];

            // Each period is checked on its own. A negative payment shrinks a negative creditor
            // balance: creditors -500 with payment -200 become -300. A positive payment shrinks a
            // positive debtor balance: debtors 400 with payment 100 become 300.
            for (int i = 0; i < grossCashFlow.Values.Count(); i++)
            {
                if (grossCashFlow.Values[i] < 0 && otherCreditors.Values[i] < 0)
                    otherCreditors.Values[i] = otherCreditors.Values[i] - grossCashFlow.Values[i];

                if (grossCashFlow.Values[i] > 0 && otherDebtors.Values[i] > 0)
                    otherDebtors.Values[i] = otherDebtors.Values[i] - grossCashFlow.Values[i];
            }
            // Recalculates with the adjusted creditor and debtor values in place.
            Calculate(currency, budget);
        }

        internal override void InitOpenings()
        {
            base.InitOpenings();
            PayableBalance.FakeInit();
        }
    }
}
