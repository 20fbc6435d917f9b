/*
 * Manually entered item with no members of its own beyond constructors.
 */
namespace Dalrilia.Model
{
    public class ReceiveToCapital : ManuallyEntered
    {
        public ReceiveToCapital(ForecastEntity parent) : base(parent) { }
        public ReceiveToCapital(Node node) : base(node) { }
    }
}
