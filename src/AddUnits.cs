/*
 * Writes negated purchase-unit figures into a stock record's budget data when its usage is derived
 * by SalesUnits. The sales multiplier is copied into a temporary list, multiplied by the cached
 * PurchaseUnits child and by -1, and rounded. The result is stored and then passed on to
 * Calculator.CalculateBudgetResult.
 */
using Dalrilia.DataAccessLayer;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class AddUnits : Derivation
    {
        private PurchaseUnits _purchaseUnits;

        public override IEnumerable<ValueList> Inputs { get { yield return PurchaseUnits; } }

        public PurchaseUnits PurchaseUnits
        {
            get
            {
                if (_purchaseUnits == null) _purchaseUnits = GetChild<PurchaseUnits>();
                return _purchaseUnits;
            }
        }

        public AddUnits(ForecastEntity parent) : base(parent) { }

        public AddUnits(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            if (Record is Stock && (((Stock)Record).StockUsage.Derivation is SalesUnits))
            {
                TempValueList results = new TempValueList(Forecast);

                // The chain runs in order: copy, scale by purchase units, flip the sign, round.
                // Rounding therefore acts on the final signed values.
                results.Copy(((SalesUnits)((Stock)Record).StockUsage.Derivation).Multiplier)
                    .Multiply(PurchaseUnits)
                    .Multiply(-1)
                    .RoundValues();

                // BudgetData receives a copy of the rounded results before the budget result is
                // calculated from the same list.
                BudgetData[currency, budget].Copy(results);

                Calculator.CalculateBudgetResult(BudgetData, currency, budget, results);
            }
        }
    }
}
