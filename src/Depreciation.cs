/*
 * A depreciation line shown negative, with gross actuals, values open to entry and no
 * consolidation. Its default derivation depends on the record type, and it offers five derivation
 * choices.
 */
using System;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    [Serializable]
    public class Depreciation : BudgetData
    {
        public override bool IsConsolidation { get { return false; } }
        public override Common.ActualsMode ActualsMode { get { return Common.ActualsMode.Gross; } }
        public override Common.Display Display { get { return Common.Display.Negative; } }
        public override bool AllowValueEntry { get { return true; } }

        public override Common.NodeType DefaultDerivationType
        {
            get
            {
                // A fixed asset group record defaults to NotDerived. Every other record takes the
                // forecast settings' default depreciation method.
                if (Record.NodeType == Common.NodeType.FixedAssetGroup)
                {
                    return Common.NodeType.NotDerived;
                }
                else
                {
                    return Forecast.Settings.DefaultDepreciationMethod;
                }
            }
        }

        /// <summary>
        /// A new array is built on each read. The setting-based default is assumed to be among
        /// these five types.
        /// </summary>
        public override IEnumerable<Common.NodeType> ValidDerivationTypes => new Common.NodeType[] {
            Common.NodeType.NotDerived,
            Common.NodeType.DiminishingMonthly,
            Common.NodeType.StraightLine,
            Common.NodeType.DiminishingValue,
            Common.NodeType.ManuallyEntered
        };

        public Depreciation(ForecastEntity parent) : base(parent) { }
        public Depreciation(Node node) : base(node) { }
    }
}
