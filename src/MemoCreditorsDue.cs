/*
 * Memo line over summed CreditorsDue data, reported with a ResultSign of -1. Calculate takes Sum,
 * optionally accumulates it into running balances when the default calculate-as-balance option is
 * selected, applies the multiplier and sign, rounds, and passes the values to
 * Calculator.CalculateBudgetResult. That option is the only derivation option.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoCreditorsDue : AsOfInputData<CreditorsDue>
    {
        public DefaultCalculateAsBalance CalculateFromBankBalanceOption => GetChild<DefaultCalculateAsBalance>();
        public override IEnumerable<Option> DerivationOptions
        {
            get
            {
                yield return CalculateFromBankBalanceOption;
            }
        }

        public MemoCreditorsDue(ForecastEntity parent)
            : base(parent)
        {
        }

        public MemoCreditorsDue(Node node)
            : base(node)
        {
        }

        protected override int ResultSign
        {
            get
            {
                return -1;
            }
        }
        /// <summary>
        /// Null here, so the multiplier in Calculate is a flat 1 unless what-if scaling changes it.
        /// </summary>
        public override InputData Multiplier => null;

        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield break;
            }
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Derivable profit = new TempValueList(Sum);

            Derivable multiplier;
            if (Multiplier == null)
            {
                multiplier = new TempValueList(Forecast, 1.0M);
            }
            else
            {
                multiplier = new TempValueList(Multiplier);
            }
            // Scales by the record's total what-if multiplier for this budget, only when both the
            // budget and the record are what-ifable.
            if (budget.IsWhatIfable && Record.IsWhatIfable)
            {
                decimal whatIfMultiplier = ((WhatIfable)Record).TotalWhatIfMultiplier[budget];
                multiplier.Multiply(whatIfMultiplier);
            }
            Derivable tempResult = new TempValueList(Sum);
            // Running balance: the value at index -1 plus each period so far; e.g. 100, then 10
            // and 20, gives 110 and 130.
            if (CalculateFromBankBalanceOption.IsSelected)
            {
                decimal total = 0;
                total = profit[-1];
                for (int i = Sum.StartIndex; i <= Sum.EndIndex; i++)
                {
                    total += profit[i];
                    tempResult[i] = total;
                }
            }
            // With ResultSign -1 and no what-if, a running balance of 130 becomes -130 before
            // rounding.
            profit.Copy(tempResult)
                .Multiply(multiplier)
                .Multiply(ResultSign);
            Calculator.CalculateBudgetResult(BudgetData, currency, budget, profit.RoundValues());
        }
    }
}
