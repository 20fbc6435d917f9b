/*
 * Fills stock-unit budget data for a stock record whose usage is derived by SalesUnits. It passes
 * the sales multiplier and sum, the cached StockUnits and PurchaseUnits children, and the opening
 * stock balance to Calculator.StockUnitsData. Records that fail this test leave BudgetData
 * unchanged.
 */
using System.Collections.Generic;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class StockUnitsData : Derivation
    {
        private PurchaseUnits _purchaseUnits;
        private StockUnits _stockUnits;

        /// <summary>
        /// Stock units come first, then purchase units, the same order in which they are passed to
        /// the calculator.
        /// </summary>
        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield return StockUnits;
                yield return PurchaseUnits;
            }
        }

        public PurchaseUnits PurchaseUnits
        {
            get
            {
                if (_purchaseUnits == null) _purchaseUnits = GetChild<PurchaseUnits>();
                return _purchaseUnits;
            }
        }

        public StockUnits StockUnits
        {
            get
            {
                if (_stockUnits == null) _stockUnits = GetChild<StockUnits>();
                return _stockUnits;
            }
        }

        public StockUnitsData(ForecastEntity parent) : base(parent) { }

        public StockUnitsData(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            // Both type tests must pass before the casts below run, so the casts cannot fail.
            if (Record is Stock && (((Stock)Record).StockUsage.Derivation is SalesUnits))
            {
                Calculator.StockUnitsData(BudgetData[currency, budget], (((SalesUnits)((Stock)Record).StockUsage.Derivation).Multiplier), ((SalesUnits)((Stock)Record).StockUsage.Derivation).Sum, StockUnits, PurchaseUnits, ((Stock)Record).StockBalance[currency, budget].Opening);   
            }
        }
    }
}
