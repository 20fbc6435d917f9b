/*
 * Shared calculation for provisions built from new provisioning, write-off and net provisioning
 * series, all shown on the cash-flow display. Subclasses supply the derivation node types and may
 * replace any of the three series. Calculate derives new provisioning and write-off, then
 * back-computes write-off for actual periods from the stored net and new figures. It sets net as
 * new minus write-off and finally recalculates the main bank account.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public abstract class ProvisioningRecord : SystemRecord
    {
        public override Display Display { get { return Display.Cashflow; } }
        public override IEnumerable<BudgetData> DisplayedBudgetData { get { return MoreDisplayedBudgetData; } }
        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                yield return NewProvisioning; yield return WriteOff; yield return NetProvisioning;
            }
        }
        public virtual BudgetData NewProvisioning { get { return GetChild<NewProvisioning>(); } }
        public virtual BudgetData WriteOff { get { return GetChild<WriteOff>(); } }
        public virtual BudgetData NetProvisioning { get { return GetChild<NetProvisioning>(); } }
        public abstract IEnumerable<NodeType> NewProvisionDerivationTypes { get; }

        public ProvisioningRecord(ForecastEntity parent) : base(parent) { }
        public ProvisioningRecord(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            base.Calculate(currency, budget);

            // Consolidated records skip all of this unless the record asks to recalculate on
            // consolidation.
            if (IsConsolidation && !RecalOnConsolidation)
                return;

            int lastActualsIndex = NewProvisioning.Forecast.CurrentActualsIndex;
            NewProvisioning.Derivation.Calculate(currency, budget);
            WriteOff.Derivation.Calculate(currency, budget);
            // In actual periods, write-off is rebuilt so that new minus write-off equals the
            // stored net figure. For example, net 80 and new 100 give write-off (80 - 100) * -1 =
            // 20.
            for (int i = NewProvisioning.Forecast.FirstDataPeriodIndex; i < lastActualsIndex + 1; i++)
                WriteOff[currency, budget][i] = (NetProvisioning[currency, budget][i] - NewProvisioning[currency, budget][i]) * (-1);
            NetProvisioning[currency, budget].Deduct(NewProvisioning[currency, budget], WriteOff[currency, budget]);
            if (Forecast != null)
                Forecast.MainBankAccount.CalculateInclDependants();
        }
        internal override void InitOpenings()
        {
            base.InitOpenings();
            NewProvisioning.FakeInit();
            WriteOff.FakeInit();
            var bank = BankAccount;
            NetProvisioning.FakeInit();
        }
    }
}
