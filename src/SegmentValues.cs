/*
 * Holds one segment value's data, tied to its segment by SegmentID and to a forecast node by
 * ForecastNodeId. Setters store a value only when it differs from the current one and have no
 * other effect.
 */
namespace Dalrilia.Model
{
    public class SegmentValues 
    {

        #region INTEGRATION

        #region IntegrationSegments

        #region FORECAST-NODE-ID -----------------------------------
        /// <summary>
        /// Nullable, so a segment value need not belong to a forecast node.
        /// </summary>
        private int? _forecastNodeId;
        public int? ForecastNodeId
        {
            get => _forecastNodeId;
            set
            {
                if (_forecastNodeId == value)
                    return;
                _forecastNodeId = value;
            }
        }
        #endregion

        #region ID -----------------------------------
        /// <summary>
        /// A plain int auto-property, unlike the string Id of Segment, so it is 0 when never set
        /// and has no equality guard.
        /// </summary>
        public int Id { get; set; }
        #endregion

        #region SEGMENT-VALUE-ID -----------------------------------
        /// <summary>
        /// Stored independently of SegmentValue below; setting one never changes the other.
        /// </summary>
        private string _segmentValueId;

        public string SegmentValueId
        {
            get => _segmentValueId;
            set
            {
                if (_segmentValueId == value)
                    return;

                _segmentValueId = value;
            }
        }
        #endregion

        #region SEGMENT-ID -----------------------------------
        private string _SegmentID;
        /// <summary>
        /// Same string type and setter pattern as Segment.SegmentID, so the two can be compared
        /// directly with ==.
        /// </summary>
        public string SegmentID
        {
            get => _SegmentID;
            set
            {
                if (_SegmentID == value)
                    return;

                _SegmentID = value;
            }
        }


        #endregion

        #region DESCRIPTION -----------------------------------
        private string _Description;

        public string Description
        {
            get => _Description;
            set
            {
                if (_Description == value)
                    return;
                this._Description = value;
            }
        }
        #endregion

        #region SEGMENT ACTIVE -----------------------------------
        /// <summary>
        /// Defaults to false, so a newly created value counts as inactive until it is set.
        /// </summary>
        private bool _active;

        public bool Active
        {
            get => _active;
            set
            {
                if (_active == value)
                    return;
                this._active = value;
            }
        }
        #endregion


        #region SEGMENT VALUE -----------------------------------
        private string _segmentValue;

        public string SegmentValue
        {
            get => _segmentValue;
            set
            {
                if (_segmentValue == value)
                    return;
                _segmentValue = value;
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
