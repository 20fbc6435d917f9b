/*
 * Value-list entry that reads and writes the list's fixed-value slot at FixedValueIndex and takes
 * its label from the list.
 */
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public abstract class PrecentageEntry : ValueListEntry
    {

        public override int StoredAtIndex => ValueList.FixedValueIndex;

        public override string LocalizedLabel => ValueList.LocalizedLabel;


        public PrecentageEntry(ForecastEntity parent) : base(parent)
        {
        }

        public PrecentageEntry(Node node) : base(node)
        {
        }

    }
}
