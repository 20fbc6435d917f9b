/*
 * Derives a contract line as net profit less a retention, plus that retention paid back through a
 * payment profile. The retention scheme comes from the selected contract option, and the profile
 * is the only listed input. Calculate reads NetProfit and the opening accrued/prepaid profit from
 * the owning record.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class ContractRetention : Derivation
    {
        public override IEnumerable<Option> DerivationOptions => new Option[] { SelectContractOption };
        public SelectContractRetentionOption SelectContractOption => GetChild<SelectContractRetentionOption>();
        public RetentionPaymentProfile PaymentProfile => GetChild<RetentionPaymentProfile>();

        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield return PaymentProfile;
            }
        }
        /// <summary>
        /// Casts the selected item, so the option must hold a ContractRetentionScheme.
        /// </summary>
        public ContractRetentionScheme RetentionScheme => (ContractRetentionScheme)SelectContractOption.SelectedItem;

        public ContractRetention(ForecastEntity parent)
            : base(parent)
        {
        }

        public ContractRetention(Node node)
            : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            TempValueList netProfit = new TempValueList(Forecast);
            TempValueList retentionPaymentOrOpeningBalance = new TempValueList(Forecast);
            // The record must be an AccruedPrepaidPnLRecord, or this cast throws
            // InvalidCastException.
            AccruedPrepaidPnLRecord RecordAsATPnL = (AccruedPrepaidPnLRecord)Record;
            netProfit.Copy(RecordAsATPnL.NetProfit[currency, budget]);

            TempValueList retention = new TempValueList(Forecast);
            // Fills retention from netProfit using the scheme's banding; it is then taken out of
            // net profit and released later through the profile.
            Calculator.RetentionBanding(retention, netProfit, RetentionScheme.RetentionBanding);
            netProfit.Subtract(retention);

            // Spreads the retention over periods by PaymentProfile, also given the opening balance
            // of accrued/prepaid profit.
            Calculator.CalculateRetentionPaymentProfile(retentionPaymentOrOpeningBalance, retention, PaymentProfile,
                RecordAsATPnL.AccruedPrepaidProfit[currency, budget].Opening);

            // Per period the result is (net profit − retention) + retention payment; e.g. profit
            // 1,000, retention 50 and payment 20 give 970.
            BudgetData[currency, budget].Copy(netProfit).Add(retentionPaymentOrOpeningBalance);

        }
    }
}
