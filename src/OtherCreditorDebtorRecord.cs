/*
 * Balance-sheet record for other creditors and debtors. After the base asset-liability
 * calculation, it splits each earlier period's asset balance into capital in or capital out. The
 * longer display list adds the asset's debtor and creditor parts and both daily cash flows.
 */
using Dalrilia.Common;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Dalrilia.Model
{
    public class OtherCreditorDebtorRecord : AssetLiabilityRecord
    {
        public override Display Display { get { return Display.Balancesheet; } }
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
                return new BudgetData[] { CapitalIn, CapitalOut, Asset, Asset.GetChild<OtherDebtors>(), Asset.GetChild<OtherCreditors>(),
                                             DailyCashFlowPayment, DailyCashFlowReceipt };
            }
        }
        public OtherCreditorDebtorRecord(ForecastEntity parent) : base(parent) { }
        public OtherCreditorDebtorRecord(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            base.Calculate(currency, budget);

            Result asset = Asset[currency, budget];
            Result capitalIn = CapitalIn[currency, budget];
            Result capitalOut = CapitalOut[currency, budget];

            // Runs only over periods from FirstDataPeriodIndex up to the asset's StartIndex. A
            // negative balance becomes capital out of the same size, so -200 gives out 200 and in
            // 0. A zero or positive balance becomes capital in with its sign flipped, so 150 gives
            // in -150 and out 0.
            for (int i = Forecast.FirstDataPeriodIndex; i < asset.StartIndex; i++)
            {
                if (asset[i] < 0)
                {
                    capitalIn[i] = 0;
                    capitalOut[i] = (-asset[i]);
                }
                else
                {
                    capitalOut[i] = 0;
                    capitalIn[i] = (-asset[i]);
                }
            }
        }
    }
}
