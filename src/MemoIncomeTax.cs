/*
 * Derives the income-tax memo from net provisioning tax with a positive result sign. With the
 * calculate-as-balance option selected, the amounts become a running balance from the opening.
 * Otherwise the list built from the source passes on unchanged, after what-if scaling where
 * allowed.
 */
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoIncomeTax : AsOfInputData<NetProvisioningTax>
    {
        public CalculateAsBalance CalculateAsBalance => GetChild<CalculateAsBalance>();
        public override IEnumerable<Option> DerivationOptions
        {
            get { yield return CalculateAsBalance; }
        }

        public override InputData Multiplier
        {
            get { return null; }
        }

        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
        }

        public MemoIncomeTax(ForecastEntity parent) : base(parent)
        {
        }

        public MemoIncomeTax(Node node) : base(node)
        {
        }

        protected override int ResultSign
        {
            get { return 1; }
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Derivable sum = new TempValueList(Sum);
            Derivable multiplier;
            if (Multiplier == null) multiplier = new TempValueList(Forecast, decimal.One);
            else multiplier = new TempValueList(Multiplier);
            if (budget.IsWhatIfable && Record.IsWhatIfable) multiplier.Multiply(((WhatIfable)Record).TotalWhatIfMultiplier[budget]);
            // total is built from Sum before the branch. When the option is off, copying it back
            // leaves sum as built from the source instead of accumulated.
            Derivable total = new TempValueList(Sum);
            if (CalculateAsBalance.IsSelected)
            {
                // Example: an opening of 50 and amounts 5 and -3 give balances 55 and 52.
                decimal closing = sum[-1];
                for (int index = Sum.StartIndex; index <= Sum.EndIndex; index++)
                {
                    closing += sum[index];
                    total[index] = closing;
                }
            }
            sum.Copy(total);
            sum.Multiply(multiplier);
            sum.Multiply(ResultSign);
            Calculator.CalculateBudgetResult(BudgetData, currency, budget, sum.RoundValues());
        }
    }
}
