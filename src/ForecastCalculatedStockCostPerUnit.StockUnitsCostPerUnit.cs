/*
 * Cost per stock unit, always budgeted, shown read-only and derived only by formula. It rejects
 * value and set-all entry, and it has no total, no opening and no balance.
 */
namespace Dalrilia.Model
{
    using System.Collections.Generic;

    using Dalrilia.Common;
    using Dalrilia.DataAccessLayer;

    public class CostPerUnit : StockBudgetData
    {
        public override ActualsMode ActualsMode => ActualsMode.AlwaysBudgeted;

        /// <summary>
        /// Read from the forecast settings on each access, so a change to the price and unit
        /// decimal setting applies without any cached copy.
        /// </summary>
        public override int DecimalPlaces => Forecast.Settings.PriceAndUnitDecimalPlaces;

        public override Display Display => Display.ActualBudgetEntryShadedReadOnly;

        public override bool IsBalance => false;

        public override bool AllowValueEntry => false;

        public override bool AllowSetAllEntry => false;

        public override bool HasTotal => false;

        public override bool HasOpening => false;

        private bool IsClosingStock => false;

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get { yield return NodeType.FormulaData; }
        }

        public CostPerUnit(ForecastEntity parent)
            : base(parent)
        {
        }

        public CostPerUnit(Node node)
            : base(node)
        {
        }
    }
}
