/*
 * A gain or loss on sale line with split actuals, shown with either sign, derived by one of three
 * types. Actuals entered through the dialog are dropped.
 */
using System;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    [Serializable]
    public class GainLossOnSale : BudgetData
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
            }
        }

        public GainLossOnSale(ForecastEntity parent) : base(parent) { }
        public GainLossOnSale(Node node) : base(node) { }

        /// <summary>
        /// The body is empty and the base is not called, so a dialog entry stores nothing and
        /// triggers no calculation.
        /// </summary>
        public override void SetActualFromDialog(Currency currency, int index, decimal value, bool calculate = false)
        {           
        }
    }
}
