/*
 * Corporation tax provision record whose new provisioning, write-off and net provisioning map to
 * the ProvisionalTax, TaxPaid and NetProvisioningTax children. Calculate runs the base
 * provisioning, then derives daily cash flow payments from tax paid. It then recalculates the
 * retained earnings record for the same currency and budget, holding that record's
 * NeedsToCalculate flag true for the length of the call.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class IncomeTaxProvisionRecord : ProvisioningRecord, DailyCashFlowPaymentable
    {
        public override string LocalizedLabel => "Corporation Tax";

        public override bool RecalOnConsolidation => true;

        public override IEnumerable<Option> RecordOptions => new Option[0];

        public override IEnumerable<BudgetData> DisplayedBudgetData => new BudgetData[] { NewProvisioning, WriteOff, NetProvisioning };
        public override IEnumerable<BudgetData> MoreDisplayedBudgetData => new BudgetData[] { NewProvisioning, WriteOff, NetProvisioning,DailyCashFlowPayment };
        public decimal ProfitAndLossBroughtForward => GetChild<ProfitAndLossBroughtForward>().Value.Value;
        public override BudgetData NewProvisioning => GetChild<ProvisionalTax>();
        public override BudgetData WriteOff => GetChild<TaxPaid>();
        public override BudgetData NetProvisioning => GetChild<NetProvisioningTax>();
        /// <summary>
        /// New provisioning can be derived only from InterestTaken.
        /// </summary>
        public override IEnumerable<NodeType> NewProvisionDerivationTypes
        {
            get
            {
                yield return NodeType.InterestTaken;
                yield break;
            }
        }

        public virtual BudgetData DailyCashFlowPayment => GetChild<DailyCashFlowPayments>();
        
        public override void Calculate(Currency currency, Budget budget)
        {
            base.Calculate(currency, budget);
            // Uses WriteOff, which is the tax paid, as the source of daily cash flow payments,
            // after base.Calculate has run.
            Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], WriteOff, (int)DCFrequencyId, this.DayIndex);

            // Set this flag as well. Otherwise, this calc loop will not keep calculating retained earnings iteratively.
            Forecast.RetainedEarningsRecord.NeedsToCalculate = true;
            Forecast.RetainedEarningsRecord.Calculate(currency, budget);
            Forecast.RetainedEarningsRecord.NeedsToCalculate = false;
        }

        public IncomeTaxProvisionRecord(ForecastEntity parent) : base(parent)
        {
        }
        public IncomeTaxProvisionRecord(Node node) : base(node)
        {
        }
    }
}
