/*
 * Holds one segment's data as plain properties, linked to a forecast node by ForecastNodeId. Each
 * setter returns early when the new value equals the stored one, and otherwise only stores it,
 * with no notification or persistence, unlike SubAccount.IsSelected.
 */
namespace Dalrilia.Model
{
    public class Segment
    {
        
        #region INTEGRATION

        #region IntegrationSegments

        #region FORECAST-NODE-ID -----------------------------------
        /// <summary>
        /// Nullable, so a segment need not belong to a forecast node.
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
        /// Kept as a string, while MyobSegments.Id is a Guid, so copying between them needs a
        /// conversion such as ToString.
        /// </summary>
        private string _Id;

        public string Id
        {
            get => _Id;
            set
            {
                // String == compares ordinally, so a value that differs only in case is still
                // stored.
                if (_Id == value)
                    return;

                this._Id = value;
            }
        }
        #endregion

        #region SEGMENT-ID -----------------------------------
        private string _SegmentID;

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

        #region IS-SELECTED -----------------------------------
        /// <summary>
        /// Plain flag with no save behind it, so selection changes here stay in memory.
        /// </summary>
        private bool _isSelected;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                    return;
                this._isSelected = value;
            }
        }
        #endregion

        #region segmentKeyId -----------------------------------
        private string _segmentKeyId;

        public string SegmentKeyId
        {
            get => _segmentKeyId;
            set
            {
                if (_segmentKeyId == value)
                    return;
                _segmentKeyId = value;
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
