/*
 * Rolling budget that adds only constructors to Budget, keeping the default enabled flag and zero
 * indices.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public class RollingBudget : Budget
    {
        public RollingBudget(ForecastEntity parent) : base(parent)
        {
        }
        public RollingBudget(Node node) : base(node)
        {
        }
    }
}
