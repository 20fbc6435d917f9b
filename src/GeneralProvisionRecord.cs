/*
 * Calculates a general provision whose balance can only be released down to zero. After the shared
 * provisioning pass, it re-derives new provisioning and write-off. It then walks every period from
 * StartIndex to EndIndex, carrying a running balance from the opening value. Finally, it
 * recalculates the main bank account and its dependants.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Dalrilia.Model
{
    public class GeneralProvisionRecord : ProvisioningRecord
    {
        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                yield return NewProvisioning;
                yield return NetProvisioning;
            }
        }
        public override IEnumerable<NodeType> NewProvisionDerivationTypes
        {
            get
            {
                yield return NodeType.CurrentPeriodBadDebts;
            }
        }
        public GeneralProvisionRecord(ForecastEntity parent) : base(parent) { }
        public GeneralProvisionRecord(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            base.Calculate(currency, budget);

            if (IsConsolidation && !RecalOnConsolidation)
                return;

            NewProvisioning.Derivation.Calculate(currency, budget);
            WriteOff.Derivation.Calculate(currency, budget);

            // The running balance starts from the opening net provision at index -1.
            decimal previousValue = NetProvisioning[currency, budget][-1];// OpeningValue;
            decimal shownValue = NetProvisioning[currency, budget][-1];
            for (int i = NetProvisioning.StartIndex; i <= NetProvisioning.EndIndex; i++)
            {
                decimal newProvision = NewProvisioning[currency, budget][i];
                newProvision -= WriteOff[currency, budget][i];
                // If a period's movement would take the balance to zero or above, only the
                // remaining balance is released and the balance becomes zero. For example, opening
                // -100 with movement +150 books 100 as both new and net provision. Otherwise the
                // movement is booked as it is and added to the balance, so -100 with -30 leaves
                // -130.
                if (previousValue + newProvision >= 0)
                {
                    NewProvisioning[currency, budget][i] = -previousValue;
                    NetProvisioning[currency, budget][i] = -previousValue;
                    previousValue = 0;
                }
                else
                {
                    previousValue += newProvision;
                    NetProvisioning[currency, budget][i] = newProvision;
                }
                
            }

            if (Forecast != null)
            Forecast.MainBankAccount.CalculateInclDependants();
        }
    }
}
