namespace Dalrilia.Model
{
    /// <summary>
    /// Summary description for DepreciationPercentageEntry.
    /// </summary>
    public class DepreciationPercentageEntry : PrecentageEntry
    {
        #region Properties

        /// <summary>
        /// Values are read from the depreciation percentage, a sibling of this entry under the same
        /// parent.
        /// </summary>
        public override ValueList ValueList
        {
            get { return ParentEntity.GetChild<DepreciationPercentage>(); }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent"></param>
        public DepreciationPercentageEntry( ForecastEntity parent ) : base( parent ) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="node"></param>
        public DepreciationPercentageEntry(Node node) : base(node) { }

        #endregion
    }
}
