/*
 * Option that exposes, through Details, the forecast entity whose details it controls.
 */
namespace Dalrilia.Model
{
    public abstract class ShowDetailsOption : Option
    {
        public abstract ForecastEntity Details { get; }

        public ShowDetailsOption(ForecastEntity parent) : base(parent) { }
        public ShowDetailsOption(Node node) : base(node) { }

    }
}
