/*
 * Derived cash in and out data, kept in financial and cash actuals; otherwise unchanged from
 * DerivedBudgetData.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class RECashInOut : DerivedBudgetData
    {
        public override ActualsMode ActualsMode => ActualsMode.FinancialAndCash;

        public RECashInOut(ForecastEntity parent) : base(parent)
        {
        }
        public RECashInOut(Node node) : base(node)
        {
        }
    }
}
