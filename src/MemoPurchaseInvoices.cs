/*
 * As-of input data over NetCosts, with no multiplier and no inputs.
 */
using Dalrilia.DataAccessLayer;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoPurchaseInvoices : AsOfInputData<NetCosts>
    {
        /// <summary>
        /// The sign is reversed relative to the base, so purchase figures come out negated.
        /// </summary>
        protected override int ResultSign => -1;

        public override InputData Multiplier => null;

        public override IEnumerable<ValueList> Inputs { get { yield break; } }

        public MemoPurchaseInvoices(ForecastEntity parent) : base(parent) { }
        public MemoPurchaseInvoices(Node node) : base(node) { }
    }
}
