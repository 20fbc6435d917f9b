/*
 * Two derivations that inherit all behaviour from ManuallyEntered, including its what-if handling
 * and the retention of results when new. They differ only by type.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class TransferInFromCapital : ManuallyEntered
    {
        public TransferInFromCapital(ForecastEntity parent) : base(parent) { }

        public TransferInFromCapital(Node node) : base(node) { }
    }

    public class TransferInFromRetainedEarnings : ManuallyEntered
    {
        public TransferInFromRetainedEarnings(ForecastEntity parent) : base(parent) { }

        public TransferInFromRetainedEarnings(Node node) : base(node) { }
    }
}
