/*
 * Holds one subaccount row. Unlike the other setters, IsSelected writes each selection change
 * straight to the IntegrationSubAccounts table through DalriliaDb.Save once the row has an Id.
 * Code, Description, SubAccountId and Active are plain stored values behind an equality guard.
 */
using Dalrilia.DataAccessLayer;



namespace Dalrilia.Model
{
    public class SubAccount
    {

        #region INTEGRATION

        #region IntegrationSubAccounts

        #region ID -----------------------------------

        /// <summary>
        /// Null until the row has a database Id; while it is null, IsSelected changes stay in
        /// memory only.
        /// </summary>
        public int? Id { get; set; }
        #endregion
        #region FORECAST-NODE-ID -----------------------------------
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

        #region SUBACCOUNT-ID -----------------------------------
        private string _subAccountId;

        public string SubAccountId
        {
            get => _subAccountId;
            set
            {
                if (_subAccountId == value)
                    return;

                _subAccountId = value;
            }
        }


        #endregion

        #region CODE -----------------------------------
        private string _Code;
        public string Code
        {
            get => _Code;
            set
            {
                if (_Code == value)
                    return;

                this._Code = value;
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
        private bool _isSelected;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // The guard means that assigning the same value, as MyobSubAccountViewModel's
                // constructor does, never triggers a save.
                if (_isSelected == value)
                    return;
                // The field is updated before the save, so if Save throws the object already holds
                // the new value.
                this._isSelected = value;

                if (Id != null)
                {
                    // Writes "1" or "0" to the IsSelected column of the row with a matching Id;
                    // for example, Id 42 set from false to true saves "1" where Id is "42".
                    DalriliaDb.Save("IntegrationSubAccounts", "IsSelected", this._isSelected ? "1" : "0", "Id",
          Id.ToString());
                }

            }
        }
        #endregion

        #region ACTIVE -----------------------------------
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

        #endregion

        #endregion
    }
}
