/*
 * Values stock drawn from a selected stock-on-hand record as this derivation's StockUnits times
 * the record's PricePerUnit, rounded per period. The forecast's StockOnHandCostPerUnitMonthTiming
 * setting picks the pricing; FromMonth also supplies an opening price per unit from the record's
 * index -1 values. Each matching record is recalculated after its value is added, and the total
 * goes to Calculator.CalculateBudgetResult. StockUnits is cached after its first lookup and is the
 * only declared input.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using Dalrilia.Model;
using System;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class UseStockOnHand : Selectable<StockUnitsOnHand>, IUseStockOnHandUnits
    {
        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield return StockUnits;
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

        public UseStockOnHand(ForecastEntity parent)
            : base(parent)
        {
        }

        public UseStockOnHand(Node node)
            : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Derivable valueList = new TempValueList(this.Forecast);

            foreach (Referenceable reference in this.Selection.References)
            {
                Node node = reference.TargetNode;
                // Only selected references whose target node exists and holds a StockOnHandRecord
                // contribute.
                if (node != null && (node.Entity is StockOnHandRecord) && reference.IsSelected)
                {
                    StockOnHandRecord record = node.Entity as StockOnHandRecord;

                    Derivable multValueList = new TempValueList(this.Forecast);

                    Derivable pricePerUnitDerivable = new TempValueList(this.Forecast);
                    pricePerUnitDerivable.Copy(record.PricePerUnit);

                    multValueList.Copy(this.StockUnits);


                    // ToMonth, and any timing other than FromMonth, multiply units by the record's
                    // price per unit, period by period.
                    if (this.Forecast.Settings.StockOnHandCostPerUnitMonthTiming == StockOnHandCostPerUnitMonthTiming.ToMonth)
                    {
                        valueList.Add(multValueList.Multiply(pricePerUnitDerivable).RoundValues());
                    }
                    else if (this.Forecast.Settings.StockOnHandCostPerUnitMonthTiming == StockOnHandCostPerUnitMonthTiming.FromMonth)
                    {
                        decimal toMonthUnits = record.StockUnitsOnHand[currency, budget][-1];
                        decimal toMonthValue = record.StockBalance[currency, budget][-1];
                        // The opening price per unit is the opening stock value divided by the
                        // opening units, so 600 over 50 units gives 12. With zero opening units it
                        // is 0 instead of a division.
                        decimal toMonthPricePerUnit = (Math.Abs(toMonthUnits) > 0) ? toMonthValue / toMonthUnits : 0;
                        // MultiplyPrevIndex receives that opening price along with the per-period
                        // prices.
                        valueList.Add(multValueList.MultiplyPrevIndex(pricePerUnitDerivable,toMonthPricePerUnit).RoundValues());
                    }
                    else
                    {
                        valueList.Add(multValueList.Multiply(pricePerUnitDerivable).RoundValues());
                    }
                        
                    // The record is recalculated for this currency and budget after its amount has
                    // been added.
                    record.Calculate(currency, budget);
                }
            }
            
            Calculator.CalculateBudgetResult(this.BudgetData, currency, budget, valueList);

        }
    }
}
