/*
 * A query that totals TaxInvoicedSales and TaxReceived with no bank filter and no opening. Each
 * value is flipped by the -1 multiplier, and the line is shown negative.
 */
using System;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    [Serializable]
    public class TotalSalesTaxOnSales : QueryBudgetData
    {
        public override int? BankNodeIdToSum { get { return null; } }
        public override Common.Display Display { get { return Common.Display.Negative; } }
        public override bool SumOpening { get { return false; } }
        /// <summary>
        /// A sum of 300 invoiced plus 50 received yields -350.
        /// </summary>
        public override decimal Multiplier { get { return -1; } }

        public override IEnumerable<Common.NodeType> BudgetDataToSum
        {
            get
            {
                yield return Common.NodeType.TaxInvoicedSales;
                yield return Common.NodeType.TaxReceived;
            }
        }

        public TotalSalesTaxOnSales(ForecastEntity parent) : base(parent) { }
        public TotalSalesTaxOnSales(Node node) : base(node) { }
    }
}
