/*
 * Base for entries that hold a value list's opening figure. The value is stored at the list's
 * OpeningValueIndex and labelled with the list's label followed by its opening label.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Linq.Expressions;

namespace Dalrilia.Model
{
    public abstract class OpeningEntry : ValueListEntry
    {
        public override int StoredAtIndex
        {
           get
            {
                return ValueList.OpeningValueIndex;
            }
        }
        public override string LocalizedLabel 
        {
            get
            {
                return ValueList.LocalizedLabel + " " + ValueList.OpeningLabel;
            }
        }

       public OpeningEntry(ForecastEntity parent) : base(parent) { }
       public OpeningEntry(Node node) : base(node) { }
    }
}
