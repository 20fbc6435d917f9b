/*
 * Derived budget data for a capital flow; it adds only its two constructors and keeps all the
 * behaviour of DerivedBudgetData.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class CapitalFlow : DerivedBudgetData
    {
        public CapitalFlow(ForecastEntity parent) : base(parent)
        {
        }
        public CapitalFlow(Node node) : base(node)
        {            
        }
    }
}
