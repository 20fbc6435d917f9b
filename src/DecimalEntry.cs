/*
 * Stores a nullable decimal but reports an unset value as zero, and takes its display format and
 * input mask from the forecast's percentage settings.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public abstract class DecimalEntry : ValueEntry
    {
        public override decimal? Value
        {
            // A null StoredValue reads back as zero, but setting null still stores null rather
            // than zero.
            get { return (StoredValue ?? decimal.Zero); }
            set { StoredValue = value; }
        }

        public override string Format
        {
            get { return Forecast.PrecentageFormat; }
        }

        public override string Mask
        {
            get { return Forecast.PrecentageMask; }
        }

        public DecimalEntry(ForecastEntity parent) : base(parent) { }
        public DecimalEntry(Node node) : base(node) { }
    }
}
