/*
 * Derives a per-period amount from unit counts and a unit price held as child value lists, then
 * stores it negated and rounded in the budget data for the requested currency and budget. Price
 * and StockUnits are each looked up once and cached, and Inputs lists both of them as this
 * derivation's inputs.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class AddByUnitAndPrice : Derivation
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
                // The child is fetched on first access and reused after that; a null lookup result
                // is looked up again on the next access.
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


        public AddByUnitAndPrice(ForecastEntity  parent)
            : base(parent)
        {

        }

        public AddByUnitAndPrice(Node node)
            : base(node)
        {
        }

        

        public override void Calculate(Currency currency, Budget budget)
        {

            Derivable valueList = new TempValueList(this.Forecast);
            // Periods 0 to NumberOfPeriods - 1 are filled. For 10 units at a price of 3.5 the
            // period holds 35, and after Multiply(-1) and rounding -35 is stored.
            for (int i = 0; i < this.Forecast.NumberOfPeriods; i++)
            {
                valueList[i] = this.StockUnits[i] * this.Price[i];
            }

            this.BudgetData[currency, budget].Copy(valueList.Multiply(-1).RoundValues());
            
        }
    }

}
