/*
 * Adds nothing to ManuallyEntered; both constructors, from a parent entity or from a stored node,
 * only forward to the base.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class AssetWriteOff : ManuallyEntered
    {
        public AssetWriteOff(ForecastEntity parent)
            : base(parent)
        {
        }

        public AssetWriteOff(Node node)
            : base(node)
        {
        }
    }
}
