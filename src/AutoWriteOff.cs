/*
 * Derivation with no value-list inputs and one option, a number of periods. Calculate hands the
 * provisioning record's new provisioning, that period count and the opening net provisioning to
 * Calculator.AutoWriteOff.
 */
using System.Collections.Generic;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class AutoWriteoff : Derivation
    {
        public override IEnumerable<Option> DerivationOptions
        {
            get
            {
                yield return NumberOfPeriodsOption;
            }
        }

        /// <summary>
        /// Unlike cached children elsewhere, the option is looked up with GetChild on every access.
        /// </summary>
        public NumberOfPeriodsOption NumberOfPeriodsOption => GetChild<NumberOfPeriodsOption>();

        public override IEnumerable<ValueList> Inputs { get { yield break; } }

        public AutoWriteoff(ForecastEntity parent) : base(parent) { }

        public AutoWriteoff(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            // Record is cast to ProvisioningRecord and disposed when the block ends.
            using (var record = (ProvisioningRecord)Record)
            {
                Calculator.AutoWriteOff(BudgetData[currency, budget], record.NewProvisioning[currency, budget], (int)NumberOfPeriodsOption.Value.Value, record.NetProvisioning[currency, budget].Opening);
            }
        }
    }
}
