/*
 * Models a bank account as a record whose budget data children (balance, transfers, credit and
 * overdraft interest, exchange movements, daily cash flow) are reached through GetChild and so
 * cached per type. Calculate first runs bank interest. When this is not the main account and the
 * call is for the main account's currency, it then works out the balance, hands itself to the main
 * account as ChilddAccount and recalculates that account. Only after that does it revalue the
 * balance into that currency as exchange movements. Daily cash flow payments and receipts are
 * derived last. The main account shares this Calculate, so the branches keyed on
 * Forecast.MainBankAccount decide which steps it runs.
 */
using System;
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class BankAccountRecord : AddableRecord, Interestable, Bookable, DailyCashFlowReceiptable, DailyCashFlowPaymentable, DailyCashFlowBankable
    {
        public override bool RecalOnConsolidation => true;
        public override bool CanChangeCurrency => true;
        
        public override Display Display => Display.ClosingBalance;

        public BankAccountRecord ChilddAccount { get; set; }

        /// <summary>
        /// Interest on this account is derived from one node type only, the bank balance.
        /// </summary>
        public IEnumerable<NodeType> InterestDerivationTypes
        {
            get
            {
                yield return NodeType.BankAccountBalance;
                yield break;
            }
        }

        public IEnumerable<NodeType> InterestDueDerivationTypes
        {
            get
            {
                return DueProfile.ValidTypes;
            }
        }

        public override IEnumerable<Option> RecordOptions => new Option[] { GetChild<PayOutInterestOption>(), GetChild<JournalBankAccountOption>() };

        /// <summary>
        /// A read always gives this record's own node id, so an account acts as its own bank; a
        /// value that is set goes to the base property and is not what this getter returns.
        /// </summary>
        public override int? BankNodeId { get => NodeId; set => base.BankNodeId = value; }

        public override IEnumerable<BudgetData> DisplayedBudgetData => new BudgetData[] {
            BankCreditInterest, BankTransferInOut, BankBalance,
            BankOverdraftInterest, ExchangeMovements, InterestDue };

        public override IEnumerable<BudgetData> MoreDisplayedBudgetData => new BudgetData[] {
            BankCreditInterest, BankTransferInOut, BankBalance,
            BankOverdraftInterest, ExchangeMovements, Interest, InterestDue, InterestBalance,
            TotalPayments, TotalReceipts, TotalMovements, BankBalance.GetChild<Asset>(),BankBalance.GetChild<Liability>(), DailyCashFlowReceipt, DailyCashFlowPayment};
        public override IEnumerable<NodeType> ValidNodeTypes
        {
            get
            {
                yield return NodeType;
            }
        }

        public BudgetData ExchangeMovements => GetChild<ExchangeMovement>();
        public BudgetData TotalPayments => GetChild<TotalPayments>();
        public BudgetData TotalReceipts => GetChild<TotalReceipts>();
        public BudgetData TotalMovements => GetChild<TotalMovements>();
        public BankCreditInterest BankCreditInterest => GetChild<BankCreditInterest>();
        public BankOverdraftInterest BankOverdraftInterest => GetChild<BankOverdraftInterest>();

        public bool AllowPayOutInterest => GetChild<PayOutInterestOption>().IsSelected;
        public PayOutInterest PayOutInterest => GetChild<PayOutInterest>();

        public virtual BudgetData BankTransferInOut => GetChild<BankTransferInOut>();
        /// <summary>
        /// Interest is worked on the Asset, which is the BankBalance child, so all three names
        /// reach the same cached entity.
        /// </summary>
        public BudgetData Interestable => Asset;
        public BudgetData Interest => GetChild<Interest>();
        public BudgetData InterestDue => GetChild<InterestDue>();
        public BudgetData InterestBalance => GetChild<OtherDebtorsCreditors>();
        public BudgetData BankBalance => GetChild<BankBalance>();
        public BudgetData Asset => BankBalance;

        public virtual BudgetData DailyCashFlowPayment => GetChild<DailyCashFlowPayments>();
        public virtual BudgetData DailyCashFlowReceipt => GetChild<DailyCashFlowReceipts>();
        public virtual BudgetData DailyCashFlowBankBalance => GetChild<DailyCashFlowBankBalance>();
        public virtual BudgetData DailyCashFlowBankTransferInOut => GetChild<DailyCashFlowBankTransferInOut>();
        public BudgetData TotalDCPayments => GetChild<TotalDCPayments>();
        public BudgetData TotalDCReceipts => GetChild<TotalDCReceipts>();

        public BankAccountRecord(ForecastEntity parent) : base(parent)
        {
        }
        public BankAccountRecord(Node node) : base(node)
        {
        }

        /// <summary>
        /// Adds a record of the section's default type as a sibling placed directly after this one
        /// (order index + 1); when name is null, AddEntityAt chooses the name.
        /// </summary>
        public override Record AddRecord(string name = null)
        {
            return (Record)AddEntityAt(ParentNode, OrderIndex + 1, Section.DefaultRecordType, name);
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            // Clear any Result Table calculations before starting, to ensure no out-of-date results.
            Forecast.ClearCalculatedResultValueCache(NodeId, budget.NodeId, currency.NodeId);

            // Only a MainBankAccountRecord with CalculateWithoutFactoring set passes true to
            // BankInterest as the second-pass flag; every other account passes false.
            bool isStillSecondPass = false;
            if (this is MainBankAccountRecord main && main.CalculateWithoutFactoring)
            {
                isStillSecondPass = true;
            }

            Calculator.BankInterest(this, currency, budget, isStillSecondPass);
            Calculator.DailyCashFlowBankInterest(this, currency, budget);

            // The Main Bank Account has to have Child Account and it's balance/transfers
            //  BUT it also has to be used for domestic currency accounts to add up all the other currencies into reporting currency values
            if (this != Forecast.MainBankAccount && currency == Forecast.MainBankAccount.Currency)
            {
                // A non-main account computes its balance in the main currency here, so the
                // balance exists before the main account is recalculated below with this record as
                // its ChilddAccount.
                Calculator.CalculateBudgetResult(BankBalance, currency, budget);
            }
            // Within this class, BankTransferInOut binds to the property declared here, even on a
            // MainBankAccountRecord, because that type hides it with new rather than overriding
            // it; only index 1 is copied.
            if (this == Forecast.MainBankAccount && currency == Forecast.MainBankAccount.Currency)
            {
                // Hack for calculateion order fail
                Forecast.MainBankAccount.BankTransferInOut.Values[1] = BankTransferInOut.Values[1];
            }
            if (this != Forecast.MainBankAccount && currency == Forecast.MainBankAccount.Currency)
            {
                // Points the main account at this record and recalculates it for the same currency
                // and budget; on the main account itself none of these non-main blocks run, so the
                // call does not recurse further.
                Forecast.MainBankAccount.ChilddAccount = this;
                Forecast.MainBankAccount.Calculate(currency, budget);
            }
            // Exchange movements won't work if called before Main has calculated, meaning Actuals cells left as null/blank... These is no LTM option for exchange movements
            if (this != Forecast.MainBankAccount && currency == Forecast.MainBankAccount.Currency)
            {
                CalculateExchangeMovement(currency, budget);
            }
            // Payments are derived from overdraft interest and receipts from credit interest,
            // using the record's daily frequency and day index; both lines run for every account
            // and every currency.
            Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], BankOverdraftInterest, (int)DCFrequencyId, this.DayIndex);
            Calculator.CalculateDailyCashFlow(DailyCashFlowReceipt[currency, budget], BankCreditInterest, (int)DCFrequencyId, this.DayIndex);
        }

        /// <summary>
        /// Revalues this account's balance from its own Currency into toCurrency. The opening
        /// ([-1]) is converted at the opening rate, and the values of the actual periods are summed
        /// onto it to give the balance carried into the first forecast period, so each period value
        /// is treated as a movement. For each forecast period, the carried balance is revalued by
        /// the change in rate, and the result is written both as the exchange movement and onto the
        /// converted balance.
        /// </summary>
        private void CalculateExchangeMovement(Currency toCurrency, Budget budget)
        {
            Derivable conversionRate = Calculator.GetConverionRate(Currency, toCurrency);
            ValueList valueList = BankBalance[Currency, budget];
            ValueList valueList2 = BankBalance[toCurrency, budget];
            decimal total = valueList[-1];
            BankBalance[toCurrency, budget][-1] = total * conversionRate[-1];
            // Actual periods get no exchange movement here; they only add to the running balance.
            for (int i = Forecast.FirstDataPeriodIndex; i <= Forecast.CurrentActualsIndex; i++)
            {
                total += valueList[i];
            }
            for (int i = Forecast.CurrentActualsIndex + 1; i < Forecast.NumberOfPeriods; i++)
            {
                // Example: a carried balance of 1000 at rate 1.10 in the previous period and 1.20
                // in this one gives -(1100 - 1200) = 100. This is written as the movement and
                // added to the converted balance. The check below uses the balance after this
                // period's movement, while the revaluation uses the balance carried in.
                decimal endBalance = valueList[i] + total;
                // Sanity check - write 0.00 instead of massive negative if your cash not converted and you move to a cheiaer currency

                if(endBalance < 0)
                {
                    // A negative end balance writes zero and leaves the converted balance
                    // unchanged for this period.
                    ExchangeMovements[toCurrency, budget][i] = 0.00M;
                } else
                {
                    ExchangeMovements[toCurrency, budget][i] = -decimal.Round(total * conversionRate[i - 1] - total * conversionRate[i], ExchangeMovements.DecimalPlaces, MidpointRounding.AwayFromZero);
                    valueList2[i] += -decimal.Round(total * conversionRate[i - 1] - total * conversionRate[i], ExchangeMovements.DecimalPlaces, MidpointRounding.AwayFromZero);
                }

                // The end balance is carried forward even when the movement was zeroed.
                total = endBalance;
            }

            Calculator.CalculateBudgetResultAndCopyToCurrency(ExchangeMovements, toCurrency, Currency, budget, 0);
        }

        /// <summary>
        /// Neither flag is read; this overload hands the record with its Currencies and Budgets to
        /// Calculator.Calculate.
        /// </summary>
        internal override void Calculate(bool calculateReferencing, bool calculateSystemRecords)
        {
            Calculator.Calculate(this, Currencies, Budgets);
        }

        /// <summary>
        /// Each line reads a child property, which goes through GetChild and so fills the child
        /// cache; FakeInit itself has an empty body.
        /// </summary>
        internal override void InitOpenings()
        {
            base.InitOpenings();
            BankCreditInterest.FakeInit();
            BankTransferInOut.FakeInit();
            ExchangeMovements.FakeInit();
            Interest.FakeInit();
            InterestDue.FakeInit();
            TotalPayments.FakeInit();
            TotalReceipts.FakeInit();
            TotalMovements.FakeInit();
            BankBalance.FakeInit();
            InterestBalance.FakeInit();
            BankCreditInterest.FakeInit();
            BankOverdraftInterest.FakeInit();
        }
    }
}
