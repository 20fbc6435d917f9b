/*
 * System record for retained earnings. Both displayed lists end with the actual total once actuals
 * have started and with the plain total before. Calculate clears the cached result values for this
 * record, budget and currency. It then copies the plain total into the actual total from a start
 * index set by the actuals position.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class RetainedEarningsRecord : SystemRecord
    {
        public override bool RecalOnConsolidation => true;
        public override Display Display => Display.ClosingBalance;
        public BudgetData TotalRetainedEarnings => GetChild<TotalRetainedEarnings>();
        public BudgetData TotalActualRetainedEarnings => GetChild<TotalActualRetainedEarnings>();
        public BudgetData TotalRetainedEarningsCashBalance => GetChild<TotalRetainedEarningsCashBalance>();
        public BudgetData TotalRetainedEarningsTransfersBalance => GetChild<TotalRetainedEarningsTransfersBalance>();

        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get
            {
                yield return TotalRetainedEarningsCashBalance;
                yield return TotalRetainedEarningsTransfersBalance;
                // Read each time the list is enumerated, so the choice follows the forecast's
                // current state.
                if (Forecast.ActualsStarted)
                {
                    yield return TotalActualRetainedEarnings;
                }
                else
                {
                    yield return TotalRetainedEarnings;
                }
                yield break;
            }
        }

        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                yield return GetChild<TotalRetainedEarningsCashIn>();
                yield return GetChild<TotalRetainedEarningsCashOut>();
                yield return GetChild<TotalRetainedEarningsCashBalance>();
                yield return GetChild<TotalRetainedEarningsTransfersIn>();
                yield return GetChild<TotalRetainedEarningsTransfersOut>();
                yield return GetChild<TotalRetainedEarningsTransfersBalance>();
                if (Forecast.ActualsStarted)
                {
                    yield return TotalActualRetainedEarnings;
                }
                else
                {
                    yield return TotalRetainedEarnings;
                }
                yield break;
            }
        }

        public RetainedEarningsRecord(ForecastEntity parent) : base(parent)
        {
        }
        public RetainedEarningsRecord(Node node) : base(node)
        {
        }

        internal override void InitOpenings()
        {
            base.InitOpenings();
            var baBalance = BankAccount;
            // TotalRetainedEarnings is read so its child is found and cached; FakeInit does
            // nothing more.
            TotalRetainedEarnings.FakeInit();
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            // Clear any Result Table calculations before starting, to ensure no out-of-date results.
            Forecast.ClearCalculatedResultValueCache(NodeId, budget.NodeId, currency.NodeId);

            Result trbResult = TotalRetainedEarnings[currency, budget];
            Result trbActualResult = TotalActualRetainedEarnings[currency, budget];

            // Before actuals the copy is given -1, the opening index; afterwards it is given the
            // first period after the current actuals period, e.g. a CurrentActualsIndex of 5 gives
            // 6.
            if (!Forecast.ActualsStarted)
            {
                trbActualResult.Copy(trbResult, -1);
            }
            else
            {
                trbActualResult.Copy(trbResult, Forecast.CurrentActualsIndex + 1);
            }
        }
    }
}
