/*
 * Values stock taken from a stock-on-hand record as this derivation's own StockUnits times its own
 * Price, per period and rounded. Each selected reference targeting a StockOnHandRecord adds that
 * product to the result, and the record is then recalculated. The total goes to
 * Calculator.CalculateBudgetResult. Price and StockUnits are fetched from the children once and
 * cached, and both are listed as inputs.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class FromStockOnHand : Selectable<StockUnitsOnHand>, IUseStockOnHandUnits
    {
        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield return StockUnits;
                yield return Price;
            }
        }

        private Price _price;

        public Price Price
        {
            get
            {
                if (_price == null)
                {
                    _price = this.GetChild<Price>();
                }
                return _price;
            }
        }

        private StockUnits _stockUnits;

        public StockUnits StockUnits
        {
            get
            {
                if (_stockUnits == null)
                {
                    _stockUnits = this.GetChild<StockUnits>();
                }
                return _stockUnits;
            }
        }

        public override bool allowMultiSelect
        {
            get
            {
                return false;
            }
        }

        public FromStockOnHand(ForecastEntity parent)
            : base(parent)
        {
        }

        public FromStockOnHand(Node node)
            : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            _ = this.BudgetData[currency, budget];

            Derivable valueList = new TempValueList(this.Forecast);

            foreach (Referenceable reference in this.Selection.References)
            {
                Node node = reference.TargetNode;
                // The target node is checked for null here before Entity is read.
                if (reference.IsSelected && node != null && (node.Entity is StockOnHandRecord))
                {
                    StockOnHandRecord soh = node.Entity as StockOnHandRecord;

                    Derivable multValueList = new TempValueList(this.Forecast);
                    Derivable stockUnitsDerivable = new TempValueList(this.Forecast);
                    stockUnitsDerivable.Copy(this.Price);

                    multValueList.Copy(this.StockUnits);

                    // The product uses this derivation's units and price, not the record's, so 10
                    // units at 4.5 add 45.
                    valueList.Add(multValueList.Multiply(stockUnitsDerivable).RoundValues());

                    // The record is recalculated for the same currency and budget once its product
                    // has been added to the result.
                    soh.Calculate(currency, budget);
                }
            }
            Calculator.CalculateBudgetResult(this.BudgetData, currency, budget, valueList);
            

        }
    }
}
