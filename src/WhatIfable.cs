/*
 * Contract for nodes that hold what-if multipliers and can recalculate their what-if values.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public interface WhatIfable : INode
    {
        WhatIfMultiplier WhatIfMultiplier { get; }
        WhatIfMultiplier TotalWhatIfMultiplier { get; }
        void CalculateWhatIf();
    }
}
