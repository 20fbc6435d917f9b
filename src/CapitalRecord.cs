/*
 * Holds the capital balances shown on the balance sheet and keeps the actual capital balance in
 * step with the planned total. Both display lists show the actual total instead of the total once
 * actuals have started. InitOpenings prepares all four balance lists. Calculate then copies the
 * total into the actual total: from the opening index when no actuals exist, or only after the
 * last actual period when they do.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class CapitalRecord : SystemRecord
    {
        public override bool RecalOnConsolidation
        {
            get
            {
                return true;
            }
        }

        public override Display Display { get { return Display.Balancesheet; } }
        public BudgetData TotalCapitalBalance { get { return GetChild<TotalCapitalBalance>(); } }
        public BudgetData TotalActualCapitalBalance { get { return GetChild<TotalActualCapitalBalance>(); } }
        public BudgetData TotalCapitalCashBalance { get { return GetChild<TotalCapitalCashBalance>(); } }
        public BudgetData TotalCapitalTransferBalance { get { return GetChild<TotalCapitalTransferBalance>(); } }


        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get
            {
                yield return TotalCapitalCashBalance;
                yield return TotalCapitalTransferBalance;
                if (Forecast.ActualsStarted)
                    yield return TotalActualCapitalBalance;
                else
                    yield return TotalCapitalBalance;
            }
        }
        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                yield return GetChild<TotalCapitalCashBalance>();
                yield return GetChild<TotalCapitalTransferBalance>();
                if (Forecast.ActualsStarted)
                    yield return TotalActualCapitalBalance;
                else
                    yield return TotalCapitalBalance;
            }
        }

        public CapitalRecord(ForecastEntity parent) : base(parent) { }
        public CapitalRecord(Node node) : base(node) { }

        internal override void InitOpenings()
        {
            base.InitOpenings();
            TotalCapitalCashBalance.FakeInit();
            TotalCapitalTransferBalance.FakeInit();
            TotalCapitalBalance.FakeInit();
            TotalActualCapitalBalance.FakeInit();
            var bank = BankAccount.NodeId;
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Result total = TotalCapitalBalance[currency, budget];
            Result totalActual = TotalActualCapitalBalance[currency, budget];
            // Without actuals, copying starts at index -1, the opening value, and covers the whole
            // list. Otherwise the opening value is set on its own, and copying starts after
            // CurrentActualsIndex so actual periods keep their figures. For example, with actuals
            // to index 3, periods 0 to 3 stay as entered and period 4 onward mirrors the total.
            if (!Forecast.ActualsStarted)
                totalActual.Copy(total, -1);
            else
            {
                totalActual[-1] = total[-1];
                totalActual.Copy(total, Forecast.CurrentActualsIndex + 1);
            }
        }
    }
}
