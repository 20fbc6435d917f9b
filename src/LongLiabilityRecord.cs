/*
 * Shows long-term liabilities on the balance sheet only. Capital in is read from gross receipts
 * and capital out from gross payments, the reverse of the asset default. After the asset
 * calculation, the record splits the balance into creditors due within and after one year and
 * builds both daily cash flows itself.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public abstract class LongLiabilityRecord : AssetLiabilityRecord
    {
        public override Display Display { get { return Display.BalanceSheet; } }

        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get
            {
                return new BudgetData[] { CapitalIn, CapitalOut, Asset };
            }
        }

        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                return new BudgetData[] { CapitalIn, CapitalOut, Asset, Asset.GetChild<Asset>(), Asset.GetChild<Liability>(), CreditorsDue, CreditorsDueAfterOneYear, DailyCashFlowPayment, DailyCashFlowReceipt };
            }
        }

        public override BudgetData CapitalIn { get { return GetChild<GrossReceipts>(); } }
        public override BudgetData CapitalOut { get { return GetChild<GrossPayments>(); } }
        public BudgetData CapitalPaidNextYear { get { return CapitalOut.GetChild<CapitalPaidNextYear>(); } }
        public BudgetData CreditorsDue { get { return GetChild<CreditorsDue>(); } }
        public BudgetData CreditorsDueAfterOneYear { get { return GetChild<CreditorsDueAfterOneYear>(); } }
        public override BudgetData DailyCashFlowPayment { get { return GetChild<DailyCashFlowPayments>(); } }
        public override BudgetData DailyCashFlowReceipt { get { return GetChild<DailyCashFlowReceipts>(); } }

        public LongLiabilityRecord(ForecastEntity parent) : base(parent) { }
        public LongLiabilityRecord(Node node) : base(node) { }

        /// <summary>
        /// The creditor split uses the capital series the base sets. Capital paid next year is a
        /// view sharing the payments' values, so its derivation is not calculated: it would write
        /// over them.
        /// </summary>
        public override void Calculate(Currency currency, Budget budget)
        {
            base.Calculate(currency, budget);
            // The split is never treated as callable or as showing overdue balances, whatever the
            // record's options or the forecast settings.
            Calculator.CreditorsDue(Asset[currency, budget], CapitalOut[currency, budget], CreditorsDue[currency, budget], CreditorsDueAfterOneYear[currency, budget], false, false);

            // The base skips its daily cash flow step when CapitalIn.Record is a
            // LongLiabilityRecord, so the step is done here, with payments spread from capital out
            // and receipts from capital in. Example: in an actuals period with Asset -500, capital
            // in becomes 500, so that period's receipts are spread from 500.
            Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], CapitalOut[currency, budget], (int)DCFrequencyId, DayIndex, Display.PnLAndBalanceSheet);
            Calculator.CalculateDailyCashFlow(DailyCashFlowReceipt[currency, budget], CapitalIn[currency, budget], (int)DCFrequencyId, DayIndex, Display.PnLAndBalanceSheet);
        }
    }
}
