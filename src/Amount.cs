using Dalrilia.Common;

namespace Dalrilia.Model
{
    /// <summary>
    /// System amount input data class
    /// </summary>
    public class Amount : ForecastInputData
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent"></param>
        public Amount(ForecastEntity parent) : base(parent) {}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="node"></param>
        public Amount(Node node) : base(node) {}
        #endregion
    }
}
