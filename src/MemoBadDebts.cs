/*
 * A memo line over NetProvisioning balance data that supplies no multiplier and no input lists of
 * its own; the calculation comes from the AsOfBalanceData base.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class MemoBadDebts : AsOfBalanceData<NetProvisioning>
    {
        public override InputData Multiplier => null;
        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield break;
            }
        }

        public MemoBadDebts(ForecastEntity parent)
            : base(parent)
        {
        }

        public MemoBadDebts(Node node)
            : base(node)
        {
        }
    }
}
