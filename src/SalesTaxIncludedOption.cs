/*
 * An option that always reads as selected and ignores any assignment, so nothing is stored or
 * recalculated through it. When the record is a PnLRecord, the label gains " In " followed by that
 * record's gross cash-flow label.
 */
using Dalrilia.Common;
using System;

namespace Dalrilia.Model
{
    public abstract class SalesTaxIncludedOption : BooleanOption
    {
        public override string LocalizedLabel
        {
            get
            {
                if (Record is PnLRecord)
                    return base.LocalizedLabel + " In " + ((PnLRecord)Record).GrossCashFlow.LocalizedLabel;
                else
                    return base.LocalizedLabel;
            }
        }
        public override Boolean IsSelected
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public SalesTaxIncludedOption(ForecastEntity parent) : base(parent) { }
        public SalesTaxIncludedOption(Node node) : base(node) { }
    }
}
