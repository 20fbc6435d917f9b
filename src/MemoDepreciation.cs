/*
 * Memo line for NetDepreciation that takes its values either from Sum or from profit-and-loss
 * depreciation items read through DalriliaDb. UsePLValues picks the source and the sign, and
 * CalculateAsBalance turns period values into running balances. The result is scaled by the
 * multiplier, signed, rounded and passed to Calculator.CalculateBudgetResult.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    public class MemoDepreciation : AsOfInputData<NetDepreciation>
    {
        public CalculateAsBalance CalculateAsBalance => GetChild<CalculateAsBalance>();
        public UsePLValuesOption UsePLValues => GetChild<UsePLValuesOption>();

        public override IEnumerable<Option> DerivationOptions
        {
            get
            {
                yield return UsePLValues;
                yield return CalculateAsBalance;
            }
        }

        /// <summary>
        /// Null here, so Calculate starts from a flat multiplier of 1.
        /// </summary>
        public override InputData Multiplier => null;

        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield break;
            }
        }

        public MemoDepreciation(ForecastEntity parent)
            : base(parent)
        {
        }

        public MemoDepreciation(Node node)
            : base(node)
        {
        }

        /// <summary>
        /// For each period, sums PLDepreciationItem data over the selected nodes and multiplies the
        /// sum by the record's Currency value for that period.
        /// </summary>
        private Derivable GetPLDepreciationValues()
        {
            TempValueList result = new TempValueList(Forecast);
            int?[] nodeIds = SelectedNodeIds.ToArray();
            for (int i = result.StartIndex; i <= result.EndIndex; i++)
            {
                // The query uses Forecast.LocalCurrency and Forecast.CurrentBudget, not the
                // currency and budget passed to Calculate.
                result[i] = DalriliaDb.GetSumOfDataType(this.BudgetData.IsConsolidation, i, nodeIds, Forecast.LocalCurrency.NodeId, null,
                    null, Forecast.CurrentBudget.NodeId, NodeType.PLDepreciationItem)
                    * Record.Currency[i];
            }
            return result;
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Derivable profit;
            bool preferPL = this.UsePLValues.IsSelected;
            if (preferPL)
            {
                profit = GetPLDepreciationValues();
            }
            else
            {
                profit = new TempValueList(Sum);
            }

            Derivable multiplier;
            if (Multiplier == null)
            {
                multiplier = new TempValueList(Forecast, 1.0M);
            }
            else
            {
                multiplier = new TempValueList(Multiplier);
            }
            // What-if scaling applies only when both the budget and the record are what-ifable,
            // using the record's total multiplier for this budget.
            if (budget.IsWhatIfable && Record.IsWhatIfable)
            {
                decimal whatIfMultiplier = ((WhatIfable)Record).TotalWhatIfMultiplier[budget];
                multiplier.Multiply(whatIfMultiplier);
            }
            // Accumulation runs after the source is chosen, so it applies to either source; e.g.
            // 100 at index -1, then 10 and 20, gives 110 and 130.
            if (CalculateAsBalance.IsSelected)
            {
                Derivable tempResult = new TempValueList(Forecast);
                decimal total = 0;
                total = profit[-1];
                for (int i = profit.StartIndex; i <= profit.EndIndex; i++)
                {
                    total += profit[i];
                    tempResult[i] = total;
                }
                profit.Copy(tempResult);
            }
            profit.Multiply(multiplier);
            // Values from the P&L are always negated; values from Sum take ResultSign instead.
            if (preferPL)
            {
                profit.Multiply(-1M);
            }
            else
            {
                profit.Multiply(ResultSign);
            }
            Calculator.CalculateBudgetResult(BudgetData, currency, budget, profit.RoundValues());
        }
    }
}
