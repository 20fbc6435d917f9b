/*
 * Applies the inherited percentage-of calculation to gross sales with a positive input sign,
 * adding no calculation of its own.
 */
namespace Dalrilia.Model
{
    public class AsPercentageOfGrossSales :AsPercentageOfData<GrossSales>
    {
        protected override int InputSign
        {
            get { return 1; }
        }

        public AsPercentageOfGrossSales(ForecastEntity parent) : base(parent)
        {
        }

        public AsPercentageOfGrossSales(Node node) : base(node)
        {
        }
    }
}
