/*
 * Extends Calculatable with read-only link details and the InputData the link draws from.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public interface IHotLink : Calculatable
    {
        HotLinkDetails HotLinkDetails { get; }
        InputData HotLinkSourceData { get; }
    }
}
