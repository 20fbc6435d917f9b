/*
 * Works out a stock record's budget data for one currency and budget. It passes the record's stock
 * usage, its opening stock balance and two child value lists, a batch amount and a minimum stock
 * level, to Calculator.AddBatches. Each child is looked up with GetChild on first access and then
 * kept in a field, and Inputs yields them in that order.
 */
using System.Collections.Generic;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class AddBatches : Derivation
    {
        public BatchAmount BatchAmount
        {
            get
            {
                // The lookup happens only while the field is null, so later reads reuse the same
                // child instance.
                if (_batchAmount == null) _batchAmount = GetChild<BatchAmount>();
                return _batchAmount;
            }
        }

        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield return BatchAmount;
                yield return MinimumStockLevel;
            }
        }

        public MinimumStockLevel MinimumStockLevel
        {
            get
            {
                if (_minimumStockLevel == null) _minimumStockLevel = GetChild<MinimumStockLevel>();
                return _minimumStockLevel;
            }
        }

        private BatchAmount _batchAmount;
        private MinimumStockLevel _minimumStockLevel;

        public AddBatches(ForecastEntity parent) : base(parent) { }

        public AddBatches(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            // Record is cast straight to Stock, so a record of any other type throws
            // InvalidCastException here. Usage and opening balance come from the same currency and
            // budget slice as the target data.
            Calculator.AddBatches(BudgetData[currency, budget], ((Stock)Record).StockUsage[currency, budget], BatchAmount, MinimumStockLevel, ((Stock)Record).StockBalance[currency, budget].Opening);
        }
    }
}
