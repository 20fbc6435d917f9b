/*
 * As-of input data over NetSales, with no multiplier and no value-list inputs.
 */
using Dalrilia.DataAccessLayer;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoIncomeInvoices : AsOfInputData<NetSales>
    {
        public override InputData Multiplier => null;

        public override IEnumerable<ValueList> Inputs { get { yield break; } }

        public MemoIncomeInvoices(ForecastEntity parent) : base(parent) { }
        public MemoIncomeInvoices(Node node) : base(node) { }
    }
}
