/*
 * Manually entered item that adds nothing to ManuallyEntered beyond its constructors.
 */
namespace Dalrilia.Model
{
    public class ReceiveToRetainedEarnings : ManuallyEntered
    {
        public ReceiveToRetainedEarnings(ForecastEntity parent) : base(parent) { }
        public ReceiveToRetainedEarnings(Node node) : base(node) { }
    }
}
