/*
 * Memo line over summed ReceiptsPayments data. Calculate starts from Sum, turns it into running
 * balances when the default calculate-as-balance option is selected, then scales by the multiplier
 * and ResultSign, rounds, and passes the result to Calculator.CalculateBudgetResult. That option
 * is the only derivation option offered.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoCapitalChanges : AsOfInputData<ReceiptsPayments>
    {
        /// <summary>
        /// Always null, so the multiplier below is the constant 1 before any what-if scaling.
        /// </summary>
        public override InputData Multiplier => null;
        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield break;
            }
        }

        public override IEnumerable<Option> DerivationOptions
        {
            get
            {
                yield return CalculateFromBankBalanceOption;
            }
        }

        public DefaultCalculateAsBalance CalculateFromBankBalanceOption => GetChild<DefaultCalculateAsBalance>();

        public MemoCapitalChanges(ForecastEntity parent)
            : base(parent)
        {
        }

        public MemoCapitalChanges(Node node)
            : base(node)
        {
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
            // Applies the record's total what-if multiplier for this budget only when both the
            // budget and the record are what-ifable; the record is cast to WhatIfable.
            if (budget.IsWhatIfable && Record.IsWhatIfable)
            {
                decimal whatIfMultiplier = ((WhatIfable)Record).TotalWhatIfMultiplier[budget];
                multiplier.Multiply(whatIfMultiplier);
            }
            Derivable tempResult = new TempValueList(Sum);
            // Running balance seeded from index -1: e.g. an opening 100 with periods of 10 and 20
            // gives 110 and 130.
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
            profit.Copy(tempResult)
                .Multiply(multiplier)
                .Multiply(ResultSign);
            Calculator.CalculateBudgetResult(BudgetData, currency, budget, profit.RoundValues());
        }
    }
}
