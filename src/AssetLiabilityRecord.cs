/*
 * Calculates capital movements for records that carry an asset or liability balance. Calculate
 * first runs the derivations of the capital-in and capital-out series. Except for loan records, it
 * then overwrites the periods up to the current actuals with values split from the Asset series by
 * sign. It passes both capital series back into Asset, and spreads each into a daily cash flow
 * series. Subclasses choose which child series serve as capital in, capital out and the daily
 * flows by overriding the virtual properties.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public abstract class AssetLiabilityRecord : CustomizableRecord, Bookable, DailyCashFlowReceiptable, DailyCashFlowPaymentable
    {
        public override bool CanChangeCurrency { get { return true; } }
        public override bool CanChangeBankAccount { get { return true; } }
        public override bool CanEliminate { get { return true; } }

        public virtual BudgetData CapitalIn { get { return GetChild<GrossPayments>(); } }
        public virtual BudgetData CapitalOut { get { return GetChild<GrossReceipts>(); } }
        public virtual BudgetData Asset { get { return GetChild<AssetLiability>(); } }
        public virtual BudgetData DailyCashFlowPayment { get { return GetChild<DailyCashFlowPayments>(); } }
        public virtual BudgetData DailyCashFlowReceipt { get { return GetChild<DailyCashFlowReceipts>(); } }

        public AssetLiabilityRecord(ForecastEntity parent) : base(parent) { }
        public AssetLiabilityRecord(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            CapitalIn.Derivation.Calculate(currency, budget);
            CapitalOut.Derivation.Calculate(currency, budget);
            // Loan records keep their derived capital series, while other records take capital for
            // the actuals periods from the entered balance. Example: Asset -500 gives CapitalIn
            // 500 and CapitalOut 0. Asset 300 gives CapitalIn 0 and CapitalOut -300. Zero falls
            // into the else branch and sets both to zero.
            if (!(this is LoanRecord))
            {
                int firstDataPeriodIndex = Asset[currency, budget].Forecast.FirstDataPeriodIndex;
                for (int actuals = Asset[currency, budget].Forecast.CurrentActualsIndex, i = firstDataPeriodIndex; i <= actuals; i++)
                {
                    decimal value = Asset[currency, budget][i];
                    if (value < 0)
                    {
                        CapitalOut[currency, budget][i] = 0;
                        CapitalIn[currency, budget][i] = -value;
                    }
                    else
                    {
                        CapitalIn[currency, budget][i] = 0;
                        CapitalOut[currency, budget][i] = -value;
                    }
                }
            }
            Asset[currency, budget].SumProduct(-1, CapitalIn[currency, budget], CapitalOut[currency, budget]);
            if (!(CapitalIn.Record is LongLiabilityRecord) && !(CapitalIn.Record is ManuallyEnteredLoanMadeRecord) && !(CapitalIn.Record is ManuallyEnteredLoanTakenRecord))
            {
                Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], CapitalIn[currency, budget], (int)DCFrequencyId, DayIndex, Display.PnLAndBalanceSheet);
                Calculator.CalculateDailyCashFlow(DailyCashFlowReceipt[currency, budget], CapitalOut[currency, budget], (int)DCFrequencyId, DayIndex, Display.PnLAndBalanceSheet);
            }
        }
    }
}
