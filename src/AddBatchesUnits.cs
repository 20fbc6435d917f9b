/*
 * Unit-based batch calculation for a stock record. It runs only when the record is a Stock whose
 * usage is derived by SalesUnits. In that case it passes the sales multiplier and sum, the batch
 * size, the minimum stock units and the purchase units, together with the opening stock balance,
 * to Calculator.AddBatchesUnits. The three child value lists are each fetched once with GetChild
 * and cached in their fields.
 */
using System.Collections.Generic;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class AddBatchesUnits : Derivation
    {
        public BatchSize BatchSize
        {
            get
            {
                if (_batchSize == null) _batchSize = GetChild<BatchSize>();
                return _batchSize;
            }
        }
        /// <summary>
        /// The order is batch size, minimum stock units, then purchase units, which matches the
        /// order the children are passed to the calculator.
        /// </summary>
        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield return BatchSize;
                yield return MinimumStockUnits;
                yield return PurchaseUnits;
            }
        }

        public MinimumStockUnits MinimumStockUnits
        {
            get
            {
                if (_minimumStockUnits == null) _minimumStockUnits = GetChild<MinimumStockUnits>();
                return _minimumStockUnits;
            }
        }

        private BatchSize _batchSize;
        private MinimumStockUnits _minimumStockUnits;
        private PurchaseUnits _purchaseUnits;

        public PurchaseUnits PurchaseUnits
        {
            get
            {
                if (_purchaseUnits == null) _purchaseUnits = GetChild<PurchaseUnits>();
                return _purchaseUnits;
            }
        }

        public AddBatchesUnits(ForecastEntity parent) : base(parent) { }

        public AddBatchesUnits(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            // For a non-Stock record, or for usage not derived by SalesUnits, nothing is written,
            // so BudgetData keeps whatever it already held for this currency and budget.
            if (Record is Stock && (((Stock)Record).StockUsage.Derivation is SalesUnits))
            {
                // Multiplier and Sum are both read from the same SalesUnits derivation that passed
                // the type test above.
                Calculator.AddBatchesUnits(BudgetData[currency, budget], (((SalesUnits)((Stock)Record).StockUsage.Derivation).Multiplier), ((SalesUnits)((Stock)Record).StockUsage.Derivation).Sum, BatchSize, MinimumStockUnits, PurchaseUnits, ((Stock)Record).StockBalance[currency, budget].Opening);
            }
        }
    }
}
