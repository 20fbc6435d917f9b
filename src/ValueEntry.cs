/*
 * Abstract option holding a nullable decimal Value, with display Format and Mask strings supplied
 * by subclasses.
 */
namespace Dalrilia.Model
{
    public abstract class ValueEntry : Option
    {
        public abstract decimal? Value { get; set; }
        public abstract string Format { get; }
        public abstract string Mask { get; }

        public ValueEntry(ForecastEntity parent) : base(parent) { }

        public ValueEntry(Node node) : base(node) { }
    }
}
