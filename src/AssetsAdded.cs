/*
 * A cost line for assets added on a depreciable entity, shown negative, whose allowed derivations
 * are the fixed asset record's profit and loss derivation types. An actual entered here also
 * rewrites the same period of the combined AssetOriginalLessDepreciationOnSale line.
 */
using System;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    [Serializable]
    public class AssetsAdded : NetCosts
    {
        public override Common.ActualsMode ActualsMode { get { return Common.ActualsMode.Split; } }
        public override Common.Display Display { get { return Common.Display.Negative; } }
        public override IEnumerable<Common.NodeType> ValidDerivationTypes => ((FixedAssetRecord)Record).PnLDerivationTypes;

        public AssetsAdded(ForecastEntity parent) : base(parent) { }
        public AssetsAdded(Node node) : base(node) { }

        public override void SetActualFromDialog(Currency currency, int index, decimal value, bool calculate = false)
        {
            Depreciable depreciable = (Depreciable)this.ParentEntity;
            // The combined line gets this value less the assets sold for the same period. For
            // example, 50 entered with 20 sold stores 30.
            decimal bal = 0;
            bal = -depreciable.AssetsSold[currency, Forecast.CurrentBudget][index];
            bal += value;
            depreciable.AssetOriginalLessDepreciationOnSale[currency, Forecast.CurrentBudget][index] = bal;
            base.SetActualFromDialog(currency, index, value, calculate);
          
        }
    }
}
