/*
 * A derivation with no inputs whose Calculate override has an empty body, so calculating it leaves
 * the budget data as it is.
 */
using Dalrilia.Common;
using System.Collections.Generic;
namespace Dalrilia.Model
{
    public class ToFromRecords : Derivation
    {
        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
        }

        

        public ToFromRecords(ForecastEntity parent)
            : base(parent)
        {
        }
        

        public ToFromRecords(Node node)
            : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {


        }
    }
}
