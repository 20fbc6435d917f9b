using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    /// <summary>
    /// Retained earnings balance, summing the profit after tax, dividends and transfer lines, with
    /// an opening entered by the user.
    /// </summary>
    [Serializable]
    public class TotalRetainedEarnings : ForecastQueryBudgetDataEnterOpening
    {
        public override Common.ActualsMode ActualsMode { get { return Common.ActualsMode.Split; } }
        public override bool IsBalance { get { return true; } }

        /// <summary>
        /// Covers both the cash and the transfer lines, so this total spans both sub totals.
        /// </summary>
        public static readonly Common.NodeType[] NodeTypes = NetProfitAfterTax.NodeTypes.Concat(new Common.NodeType[]
        {
            Common.NodeType.NewDividendAccrual,
            Common.NodeType.Other,
            Common.NodeType.CumulativeCashFlow,
            Common.NodeType.RETransferInOut,
            Common.NodeType.RECashInOut
        }).ToArray();

        public override IEnumerable<Common.NodeType> BudgetDataToSum => NodeTypes;

        public TotalRetainedEarnings(ForecastEntity parent) : base(parent) { }
        public TotalRetainedEarnings(Node node) : base(node) { }

        public override void SetActualFromDialog(Currency currency, int index, decimal value, bool calculate = false)
        {
            base.SetActualFromDialog(currency, index, value, calculate);

            // The actual total keeps its own copy of the opening.
            BudgetData totalData = ((RetainedEarningsRecord)ParentEntity).TotalActualRetainedEarnings;

            // Only the opening (-1) is copied to the budget, the rolling budget and every what-if
            // budget, so all start from the same opening; later periods are not copied.
            if (index == -1)
            {
                totalData[currency, Forecast.Budget][index] = value;
                totalData[currency, Forecast.RollingBudget][index] = value;

                foreach (WhatIfBudget whatIf in Forecast.WhatIfBudgets)
                {
                    totalData[currency, whatIf][index] = value;
                }
            }
        }
    }
}
