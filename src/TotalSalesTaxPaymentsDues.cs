/*
 * A query for sales tax due, flipped by a -1 multiplier, shown negative, with no bank filter and
 * no opening. The types it sums depend on the record's sales tax scheme.
 */
using System;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    [Serializable]
    public class TotalSalesTaxPaymentsDues : QueryBudgetData
    {
        public override int? BankNodeIdToSum { get { return null; } }
        public override Common.Display Display { get { return Common.Display.Negative; } }
        public override bool SumOpening { get { return false; } }

        public override decimal Multiplier { get { return -1; } }

        public override IEnumerable<Common.NodeType> BudgetDataToSum
        {
            get
            {
                // The scheme is read on every enumeration, so a scheme change affects the next
                // query. The invoice scheme sums TaxInvoiced, TaxReceived and TaxPayable. Any
                // other scheme sums TaxInvoicedSales, TaxReceived and TaxInvoicedCosts. The record
                // must be a SalesTaxRecord or the cast throws.
                if(((SalesTaxRecord)Record).SalesTaxScheme == Common.SalesTaxScheme.Invoice)
                {
                    yield return Common.NodeType.TaxInvoiced;
                    yield return Common.NodeType.TaxReceived;
                    yield return Common.NodeType.TaxPayable;
                }
                else
                {
                    yield return Common.NodeType.TaxInvoicedSales;
                    yield return Common.NodeType.TaxReceived;
                    yield return Common.NodeType.TaxInvoicedCosts;
                }
            }
        }

        public TotalSalesTaxPaymentsDues(ForecastEntity parent) : base(parent) { }
        public TotalSalesTaxPaymentsDues(Node node) : base(node) { }
    }
}
