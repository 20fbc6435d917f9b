/*
 * Stock unit lines for a stock record. Units added are always actual and can be derived as a
 * constant or a stock unit payment quantity formula. Units on hand and units sold are always
 * budgeted, formula-derived and read-only. Transfers, write-offs and obsoleted units hide their
 * actuals mode. Every class except StockUnitsAdd allows only a formula derivation and blocks value
 * entry.
 */
namespace Dalrilia.Model
{
    using System.Collections.Generic;

    using Dalrilia.Common;
    using Dalrilia.DataAccessLayer;

    public class StockUnitsAdd : StockBudgetData
    {
        /// <summary>
        /// Always actual, unlike units on hand and units sold, which are always budgeted.
        /// </summary>
        public override ActualsMode ActualsMode => ActualsMode.AlwaysActual;

        public override Display Display => Display.ActualBudgetEntryShadedReadOnly;

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get
            {
                yield return NodeType.Constant;
                // The same stock unit payment quantity formula is also a valid derivation for
                // ObsoleteStockWriteOff.
                yield return NodeType.FormulaStockUnitPaymentQuantity;
            }
        }

        public StockUnitsAdd(ForecastEntity parent)
            : base(parent)
        {
        }

        public StockUnitsAdd(Node node)
            : base(node)
        {
        }
    }

    public class StockUnitsOnHand : StockBudgetData
    {
        public override ActualsMode ActualsMode => ActualsMode.AlwaysBudgeted;

        public override Display Display => Display.ActualBudgetEntryShadedReadOnly;

        /// <summary>
        /// The only balance among these stock unit lines, so its value carries forward rather than
        /// acting as a per-period flow.
        /// </summary>
        public override bool IsBalance => true;

        public override bool AllowValueEntry => false;

        /// <summary>
        /// Set-all entry is blocked here and on units sold, but the transfer, write-off and
        /// obsoleted lines leave it to the base.
        /// </summary>
        public override bool AllowSetAllEntry => false;

        /// <summary>
        /// The only class here that sets HasOpening to true. Units sold sets it to false, and the
        /// others leave it to the base.
        /// </summary>
        public override bool HasOpening => true;

        private bool IsClosingStock => false;

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get { yield return NodeType.FormulaData; }
        }

        public StockUnitsOnHand(ForecastEntity parent)
            : base(parent)
        {
        }

        public StockUnitsOnHand(Node node)
            : base(node)
        {
        }
    }

    public class StockUnitsSold : StockBudgetData
    {
        public override ActualsMode ActualsMode => ActualsMode.AlwaysBudgeted;

        public override Display Display => Display.ActualBudgetEntryShadedReadOnly;

        /// <summary>
        /// Units sold is a per-period flow, not a balance, and HasOpening is false, so it has no
        /// opening value.
        /// </summary>
        public override bool IsBalance => false;

        public override bool AllowValueEntry => false;

        public override bool AllowSetAllEntry => false;

        public override bool HasOpening => false;

        private bool IsClosingStock => false;

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get { yield return NodeType.FormulaData; }
        }

        public StockUnitsSold(ForecastEntity parent)
            : base(parent)
        {
        }

        public StockUnitsSold(Node node)
            : base(node)
        {
        }
    }

    public class StockToFrom : StockBudgetData
    {
        /// <summary>
        /// Transfers, write-offs and obsoleted units share the same settings: hidden actuals mode,
        /// plain actual/budget display, no balance and no value entry.
        /// </summary>
        public override ActualsMode ActualsMode => ActualsMode.Hidden;

        public override Display Display => Display.ActualBudgetEntry;

        public override bool IsBalance => false;

        public override bool AllowValueEntry => false;

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get { yield return NodeType.FormulaData; }
        }

        public StockToFrom(ForecastEntity parent)
            : base(parent)
        {
        }

        public StockToFrom(Node node)
            : base(node)
        {
        }
    }

    public class StockWriteOff : StockBudgetData
    {
        public override ActualsMode ActualsMode => ActualsMode.Hidden;

        public override Display Display => Display.ActualBudgetEntry;

        public override bool IsBalance => false;

        public override bool AllowValueEntry => false;

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get { yield return NodeType.FormulaData; }
        }

        public StockWriteOff(ForecastEntity parent)
            : base(parent)
        {
        }

        public StockWriteOff(Node node)
            : base(node)
        {
        }
    }

    public class StockObsoleted : StockBudgetData
    {
        public override ActualsMode ActualsMode => ActualsMode.Hidden;

        public override Display Display => Display.ActualBudgetEntry;

        public override bool IsBalance => false;

        public override bool AllowValueEntry => false;

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get { yield return NodeType.FormulaData; }
        }

        public StockObsoleted(ForecastEntity parent)
            : base(parent)
        {
        }

        public StockObsoleted(Node node)
            : base(node)
        {
        }
    }
}
