/*
 * Plain forecast budget; it adds nothing to Budget beyond its two constructors, so it starts
 * enabled with zero indices.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class ForecastBudget : Budget
    {
        public ForecastBudget(ForecastEntity parent) : base(parent)
        {
        }
        public ForecastBudget(Node node) : base(node)
        {
        }
    }
}
