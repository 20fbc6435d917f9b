/*
 * A query that totals TaxInvoicedCosts across the forecast with no bank filter and no opening
 * balance.
 */
using System;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    [Serializable]
    public class TotalSalesTaxOnPurchases : QueryBudgetData
    {
        public override int? BankNodeIdToSum { get { return null; } }
        public override bool SumOpening { get { return false; } }

        /// <summary>
        /// The multiplier of -1 flips each summed value. For example, costs tax of 200 gives -200.
        /// </summary>
        public override decimal Multiplier { get { return -1; } }

        public override IEnumerable<Common.NodeType> BudgetDataToSum
        {
            get
            {
                yield return Common.NodeType.TaxInvoicedCosts;
            }
        }

        public TotalSalesTaxOnPurchases(ForecastEntity parent) : base(parent) { }
        public TotalSalesTaxOnPurchases(Node node) : base(node) { }
    }
}
