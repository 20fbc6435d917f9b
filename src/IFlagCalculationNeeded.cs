/*
 * Holds a single read-write NeedsToCalculate flag, so outside callers as well as the owner can set
 * or clear it.
 */
namespace Dalrilia.Model
{

    public interface IFlagCalculationNeeded
    {
        bool NeedsToCalculate { get; set; }
    }

}
