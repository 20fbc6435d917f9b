/*
 * Derivation for closing stock with no inputs. Its Calculate does nothing, so BudgetData is left
 * unchanged.
 */
using Dalrilia.DataAccessLayer;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class ClosingStock : Derivation
    {
        public override IEnumerable<ValueList> Inputs { get { yield break; } }

        public ClosingStock(ForecastEntity parent) : base(parent) { }

        public ClosingStock(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget) { /* Nothing to calculate */ }
    }
}
