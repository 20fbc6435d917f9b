/*
 * Derives values as a percentage of net fixed assets. The what-if factor is applied first. When
 * the option is selected, the running total is built from amounts not yet scaled by the
 * percentages. The percentage and signs are then applied to the whole series.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class AsPercentageOfFixedAssetNetAsset : AsPercentageOfData<NetAsset>
    {
        public CalculateFromFixedAssetNetAsset CalculateFromFixedAssetNetAssetOption
            => GetChild<CalculateFromFixedAssetNetAsset>();
        public override IEnumerable<Option> DerivationOptions
        {
            get { yield return CalculateFromFixedAssetNetAssetOption; }
        }

        protected override int InputSign
        {
            get { return 1; }
        }

        public AsPercentageOfFixedAssetNetAsset(ForecastEntity parent) : base(parent)
        {
        }

        public AsPercentageOfFixedAssetNetAsset(Node node) : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Derivable multiplier = new TempValueList(Sum);
            if (budget.IsWhatIfable && Record.IsWhatIfable) multiplier.Multiply(((WhatIfable)Record).TotalWhatIfMultiplier[budget]);
            if (CalculateFromFixedAssetNetAssetOption.IsSelected)
            {
                Derivable total = new TempValueList(Sum);
                // Example: an opening of 100 and amounts 10 and 20 give 110 and 130. A Percentage
                // entry of 0.05 then turns them into 5.5 and 6.5 before rounding.
                decimal closing = multiplier[-1];
                for (int index = Sum.StartIndex; index <= Sum.EndIndex; index++)
                {
                    closing += multiplier[index];
                    total[index] = closing;
                }
                multiplier.Copy(total);
            }
            multiplier.Multiply(Percentage).Multiply(ResultSign * InputSign);
            Calculator.CalculateBudgetResult(BudgetData, currency, budget, multiplier.RoundValues());
        }
    }
}
