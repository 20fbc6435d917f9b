/*
 * A sales-side line for assets sold on a depreciable entity, with split actuals and four allowed
 * derivations. An actual entered here is always taken as positive, and it rewrites the combined
 * AssetOriginalLessDepreciationOnSale period before the record is recalculated.
 */
using System;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    [Serializable]
    public class AssetsSold : NetSales
    {
        public override Common.ActualsMode ActualsMode { get { return Common.ActualsMode.Split; } }
        public override Common.Display Display { get { return Common.Display.Both; } }

        public override IEnumerable<Common.NodeType> ValidDerivationTypes
        {
            get
            {
                yield return Common.NodeType.CascadeSales;
                yield return Common.NodeType.ManuallyEntered;
                yield return Common.NodeType.ConvertProjectSales;
                yield return Common.NodeType.Derived;
            }
        }

        public AssetsSold(ForecastEntity parent) : base(parent) { }
        public AssetsSold(Node node) : base(node) { }

        public override void SetActualFromDialog(Currency currency, int index, decimal value, bool calculate = false)
        {
            // A negative entry is stored as its magnitude, so -30 and 30 both become 30.
            if (value < 0)
            {
                value *= -1;
            }

            Depreciable depreciable = (Depreciable)this.ParentEntity;
            decimal bal =0;
            // The combined line is set to minus (added + sold). With added stored as -40 and 30
            // sold, bal is -10 and 10 is stored.
            bal = depreciable.AssetsAdded[currency, Forecast.CurrentBudget][index];
            bal += value;
            depreciable.AssetOriginalLessDepreciationOnSale[currency, Forecast.CurrentBudget][index] = -bal;
            // The record recalculates before the base call stores the sold value itself.
            Record.Calculate(true);
            base.SetActualFromDialog(currency, index, value, calculate);
        }
    }
}
