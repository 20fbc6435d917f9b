/*
 * Treats dividends as a provision. New dividend accruals, dividends paid and net dividend accrual
 * take the places of new provisioning, write-off and net provisioning in ProvisioningRecord's
 * calculation. After that calculation, the dividends-paid series is spread into a daily cash-flow
 * payment series using the record's frequency and day index. The record always recalculates on
 * consolidation, and only the longer display list includes the daily payments.
 */
using Dalrilia.Common;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Dalrilia.Model
{
    public class DividendRecord : ProvisioningRecord, DailyCashFlowPaymentable
    {
        public override bool RecalOnConsolidation
        {
            get
            {
                return true;
            }
        }
        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get
            {
                return new BudgetData[] { NewProvisioning, WriteOff, NetProvisioning };
            }
        }
        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                return new BudgetData[] { NewProvisioning, WriteOff, NetProvisioning, DailyCashFlowPayment };
            }
        }
        public override BudgetData NewProvisioning { get { return GetChild<NewDividendAccrual>(); } }
        public override BudgetData WriteOff { get { return GetChild<DividendPaid>(); } }
        public override BudgetData NetProvisioning { get { return GetChild<NetDividendAccrual>(); } }
        public virtual BudgetData DailyCashFlowPayment { get { return GetChild<DailyCashFlowPayments>(); } }
        public override IEnumerable<NodeType> NewProvisionDerivationTypes
        {
            get
            {
                yield return NodeType.CurrentPeriodBadDebts;
            }
        }

        public DividendRecord(ForecastEntity parent) : base(parent) { }
        public DividendRecord(Node node) : base(node) { }
        public override void Calculate(Currency currency, Budget budget)
        {
            base.Calculate(currency, budget);
            // Runs after base.Calculate so the dividends-paid figures it spreads have already been
            // derived.
            Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], WriteOff, (int)DCFrequencyId, DayIndex, Display.Balancesheet);
        }
    }
}
