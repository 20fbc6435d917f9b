/*
 * Holds one forecast's accounting-integration settings and turns them into a connector object on
 * demand. On every read, the IntegrationDB getter compares three cached values with the current
 * settings: the connector in _integrationDB, the integration type it was built for, and a
 * newline-joined string of the four connection values it was built with. From that comparison it
 * reuses, refreshes, updates or rebuilds the connector. The two tracking-category setters also
 * copy the new value into a live Xero connector, because the getter never refreshes those flags on
 * a cached XeroDatabase. The dimension segment lists are comma-joined strings. IntegrationSegment
 * edits them, and the ...Enumerable properties split them back into sequences.
 */
namespace Dalrilia.Model
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using Dalrilia.Common;
    using Dalrilia.DataAccessLayer;

    /// <summary>
    /// Persisted link between one forecast and its accounting package: connection details, login,
    /// financial year, account options and per-dimension segment choices. Most setters return early
    /// when the value is unchanged, otherwise they store it and save that one property through
    /// DalriliaDb.
    /// </summary>
    public class ForecastIntegrationSettings : ForecastEntity,
                                               IDbTable_ForecastIntegrationSettings,
                                               IDbForecastNodeId,
                                               IDbNodeId,
                                               IDbTable
    {
        #region Private Variables

        #region Review
        private string _applicationVersion;
        #endregion

        #region Generic

        /// <summary>
        /// Connector cached by IntegrationDB. It stays null until the first read, and that getter
        /// sets it back to null when the forecast's type changes, or when a non-Xero credential
        /// changes.
        /// </summary>
        private IIntegrationDatabase _integrationDB ;

        /// <summary>
        /// Integration type the cached connector was built for, checked against
        /// Forecast.SoftwareIntegrationType on each IntegrationDB read.
        /// </summary>
        private SoftwareIntegrationType _integrationDBType;

        /// <summary>
        /// DbConnectionString, Username, Password and DataFileLocation joined with newlines when
        /// the connector was built or last updated. A change to any one of the four makes the
        /// current joined string differ from this one.
        /// </summary>
        private string _integrationDBCredentials;

        /// <summary>
        /// Tracking flags read only when a XeroDatabase is constructed; afterwards their setters
        /// push changes into the live connector.
        /// </summary>
        private bool _includeTrackingCodes = false;

        private bool _includeTrackingCategories2 = false;

        /// <summary>
        /// Kept as a plain bool although IncludeAllAccounts exposes bool?, so that getter never
        /// returns null.
        /// </summary>
        private bool _includeAllAccounts = false;

        /// <summary>
        /// This flag, _useSegemntSubAccounts and _isTrialBalanceReversed go to MyobAdvancedDatabase
        /// at construction and again on every refresh of the cached one.
        /// </summary>
        private bool _useSubAccounts = false;

        /// <summary>
        /// Goes to Sage200Databse at construction and on each refresh of the cached one.
        /// </summary>
        private bool _UseSegments = false;

        private bool _useSegemntSubAccounts = false;

        private bool _isTrialBalanceReversed = false;

        #endregion

        #region File Related Stuff

        /// <summary>
        /// Besides holding a file location, this value is assigned as CompanyName on most
        /// connectors and passed to MyobAdvancedDatabase and XeroDatabase at construction. It is
        /// also one part of the joined credential string.
        /// </summary>
        private string _dataFileLocation;

        private string _dataFieldMap;

        #endregion

        //New properties for Sage300 begin here

        private string _selectedDimentions = "";

        /// <summary>
        /// Comma-joined segment codes chosen for dimension 1, with dimensions 2 to 5 in the fields
        /// that follow. IntegrationSegment appends each entry with a leading comma, so a list reads
        /// like ",A,B".
        /// </summary>
        private string _dimention1SelectedSegments = "";

        private string _dimention2SelectedSegments = "";

        private string _dimention3SelectedSegments = "";

        private string _dimention4SelectedSegments = "";

        private string _dimention5SelectedSegments = "";

        private bool _dimension1AsFolder;

        private string _GLCodeSegments0;

        private string _GLCodeSegments1;

        private string _SegmentFilter;

        private string _GLCodeSegments2;

        private string _GLCodeSegments3;

        private string _GLCodeSegments4;

        private string _GLCodeSegments5;

        private bool _dimension2AsFolder = false;

        private bool _dimension3AsFolder = false;

        private bool _dimension4AsFolder = false;

        private bool _dimension5AsFolder = false;

        //New properties for Sage300 ends here

        #region Database Related Stuff

        private string  _dbConnectionString;

        // ReSharper disable once InconsistentNaming
        private string _dbName;

        private string _selectedChartOfAccounts;

        private string _username;

        private string _password;

        /// <summary>
        /// Starts at today's date. The FinancialYear getter falls back to the forecast start only
        /// when this field holds DateTime.MinValue.
        /// </summary>
        private DateTime _FinancialYear = DateTime.Today;

        #endregion

        #region Xero

        private DateTime _financialYearStart = DateTime.Today;

        #endregion

        #endregion
        #region Model Only Properties 

        #region File Related Stuff

        public string ApplicationVersion
        {
            get
            {
                return _applicationVersion;
            }

            set
            {
                if (_applicationVersion == value)
                {
                    return;
                }

                _applicationVersion = value;

                DalriliaDb.Save(() => this.ApplicationVersion);
            }
        }
        #endregion

        #region Database Related Stuff

        /// <summary>
        /// Reuses the cached connector when its type matches the forecast's type and, for non-Xero
        /// types, when the joined credentials still match. For example, after Password changes on a
        /// Sage300 forecast the joined string differs, so a new Sage300_Database is built. After
        /// the same change on Xero, the existing XeroDatabase is kept and given the new values.
        /// </summary>
        public IIntegrationDatabase IntegrationDB
        {
            get
            {

                // Newlines keep the parts apart, so Username "ab" with Password "c" joins
                // differently from "a" with "bc".
                string credentials = this.DbConnectionString + "\n" + this.Username + "\n" + this.Password + "\n" + this.DataFileLocation;

                // A connector built for another integration type, or other than Xero built with
                // other credentials, is dropped and rebuilt below.
                if (this._integrationDB != null && (this._integrationDBType != this.Forecast.SoftwareIntegrationType
                    || this._integrationDBType != SoftwareIntegrationType.Xero && this._integrationDBCredentials != credentials))
                {
                    this._integrationDB = null;
                }

                // Reached with a cached connector of the current type. For Xero the credentials
                // must also match; otherwise control falls through to the Xero case of the switch
                // below.
                if (_integrationDB != null && (this.Forecast.SoftwareIntegrationType != SoftwareIntegrationType.Xero || this._integrationDBCredentials == credentials))
                {
                    // Only MYOB Advanced and Sage 200 take a refresh here; every other cached
                    // connector is returned as built, even if settings other than its type and
                    // credentials have changed since.
                    switch (this.Forecast.SoftwareIntegrationType)
                    {
                        case SoftwareIntegrationType.MyObAdvanced:
                            // A SelectedChartOfAccounts of "All" is handed to the connector as
                            // null; any other value is handed over unchanged.
                            String coaEntity = SelectedChartOfAccounts == "All" ? null 
                                                                                : SelectedChartOfAccounts;


                            ((MyobAdvancedDatabase)this._integrationDB).updateSelection(this.UseSubAccounts, this.UseSegmentSubAccounts,
                                this.IsTrialBalanceReversed, this.FinancialYearsYear, coaEntity);
                            break;

                        case SoftwareIntegrationType.Sage200:
                          
                            ((Sage200Databse)this._integrationDB).updateSelection(this.UseSegments, this.FinancialYearsYear);
                            break;
                    }
               
                    return this._integrationDB;
                }

                // Nothing is cached yet (or a cached Xero connector takes changed credentials
                // below), so a connector is built for the current type. It is stored before it is
                // returned.
                switch (this.Forecast.SoftwareIntegrationType)
                {
                    // Demo            
                    case SoftwareIntegrationType.None:
                        // Throwing here happens before the type and credentials are recorded, so
                        // both keep their earlier values.
                        throw new NotSupportedException("Integration not supported");

                    // B1
                    case SoftwareIntegrationType.B1:
                        // This case, Sage300, MyObExo and MyobAccountRightLive build a bare
                        // connector. Each gets DbConnectionString as ConnectionString,
                        // DataFileLocation as CompanyName and an empty DatabaseName.
                        this._integrationDB = new B1_Database()
                                                  {
                                                          ConnectionString = this.DbConnectionString,
                                                          CompanyName = this.DataFileLocation,
                                                          DatabaseName = ""
                                                  };
                        break;

                    //sage 200
                    case SoftwareIntegrationType.Sage200:
                        // The constructor takes UseSegments and the financial year text, and the
                        // refresh in the reuse path keeps both current on later reads.
                        this._integrationDB = new Sage200Databse(this.UseSegments, this.FinancialYearsYear)
                                                  {
                                                          ConnectionString = this.DbConnectionString,
                                                          CompanyName = this.DataFileLocation,
                                                          DatabaseName = ""
                                                  };
                     break;

                    case SoftwareIntegrationType.MyobAccountRight:
                        // Like None, this type throws before anything is recorded.
                        throw new NotSupportedException("Integration not supported");

                    case SoftwareIntegrationType.Sage300:
                        this._integrationDB = new Sage300_Database()
                                                  {
                                                          ConnectionString = this.DbConnectionString,
                                                          CompanyName = this.DataFileLocation,
                                                          DatabaseName = ""
                                                  };
                        break;

                    case SoftwareIntegrationType.MyObExo:
                        this._integrationDB = new MyobExo_Database()
                                                  {
                                                          ConnectionString = this.DbConnectionString,
                                                          CompanyName = this.DataFileLocation,
                                                          DatabaseName = ""
                                                  };
                        break;

                    case SoftwareIntegrationType.MyObAdvanced:
                        string coaEntity = SelectedChartOfAccounts == "All" ? null 
                                                                            :SelectedChartOfAccounts  ;
                        // Takes the same flags, year text and chart-of-accounts value that the
                        // refresh above passes. It also takes the connection string, username,
                        // password and data file location.
                        this._integrationDB = new MyobAdvancedDatabase(this.DbConnectionString,
                                                                       this.Username, this.Password,
                                                                       this.DataFileLocation, coaEntity, this.UseSubAccounts, this.UseSegmentSubAccounts, this.IsTrialBalanceReversed,
                                                                       this.FinancialYearsYear);
                        break;

                    case SoftwareIntegrationType.Xero:
                        // A cached Xero connector reaches here only when a credential has changed,
                        // and takes the current ones before it is returned.
                        if (this._integrationDB != null)
                        {
                            // Storing the new joined string before returning makes the next read
                            // match it and take the reuse path. A missing forecast node id reaches
                            // GetXeroTenants as its type's default value.
                            this._integrationDBCredentials = credentials;
                            ((XeroDatabase)this._integrationDB).SigningCertificatePath = this.DbConnectionString;
                            ((XeroDatabase)this._integrationDB).SigningCertificatePass = this.Password;
                            ((XeroDatabase)this._integrationDB).ConsumerKey = this.DataFileLocation;
                            ((XeroDatabase)this._integrationDB).ConsumerSecret = this.Username;
                            ((XeroDatabase)this._integrationDB).GetXeroTenants(this.Forecast.NodeId.GetValueOrDefault());
                            return this._integrationDB;
                        }

                        // The four connection values go in the same order in which the update
                        // branch assigns them to SigningCertificatePath, SigningCertificatePass,
                        // ConsumerKey and ConsumerSecret. IncludeAllAccounts is read through
                        // GetValueOrDefault, though its getter never yields null.
                        this._integrationDB = new XeroDatabase(this.DbConnectionString, this.Password, this.DataFileLocation, this.Username, this.Forecast.Name,
                                                               this.Forecast, false,
                                                               this.IncludeTrackingCodes, this.IncludeAllAccounts.GetValueOrDefault(),
                                                               this.includeTrackingCategories2)
                                                  {
                                                          ConnectionString = this.DbConnectionString,
                                                          CompanyName = this.DataFileLocation,
                                                          DatabaseName = ""
                                                  };
                        break;

                    case SoftwareIntegrationType.MyobAccountRightLive:
                        this._integrationDB = new AccountRightDatabase()
                                                  {
                                                          ConnectionString = this.DbConnectionString,
                                                          CompanyName = this.DataFileLocation,
                                                          DatabaseName = ""
                                                  };
                        break;

                    default:
                        // An unhandled type leaves _integrationDB null, so null is returned while
                        // the type and credentials are still recorded.
                        break;
                }

                // Recording type and credentials only after a build lets the next read match them
                // and reuse this connector.
                this._integrationDBType = this.Forecast.SoftwareIntegrationType;
                this._integrationDBCredentials = credentials;

                return this._integrationDB;
            }
        }

        /// <summary>
        /// Held only in memory; setting it calls no save.
        /// </summary>
        public IntegrationMapping Mapping { get; set; }
        
        /// <summary>
        /// When the type is Xero and a connector is cached, the new value is copied into it, since
        /// IntegrationDB never re-reads this flag for a cached XeroDatabase. Under any other type,
        /// or before the first IntegrationDB read, only the field changes before the save.
        /// </summary>
        public bool IncludeTrackingCodes
        {
            get
            {
                return _includeTrackingCodes;
            }

            set
            {
                if (_includeTrackingCodes == value)
                {
                    return;
                }

                _includeTrackingCodes = value;

                if (this.Forecast.SoftwareIntegrationType == SoftwareIntegrationType.Xero
                    && this._integrationDB != null)
                {
                    _integrationDB.includeTrackingCategories = _includeTrackingCodes;
                }
                //Xero.IncludeTrackingCategories is false by default.
                //Seting it to true in the case where user marks it on.
                DalriliaDb.Save(()=> this.IncludeTrackingCodes);
            }
        }
        /// <summary>
        /// Second tracking-category flag, handled like IncludeTrackingCodes. The value is copied
        /// into a cached Xero connector and passed as the last XeroDatabase constructor argument.
        /// </summary>
        public bool includeTrackingCategories2
        {
            get
            {
                return _includeTrackingCategories2;
            }

            set
            {
                if (_includeTrackingCategories2 == value)
                {
                    return;
                }

                _includeTrackingCategories2 = value;

                if (this.Forecast.SoftwareIntegrationType == SoftwareIntegrationType.Xero
                    && this._integrationDB != null)
                {
                    _integrationDB.includeTrackingCategories2 = _includeTrackingCategories2;
                }
                //Xero.IncludeTrackingCategories is false by default.
                //Seting it to true in the case where user marks it on.
                DalriliaDb.Save(()=> this.includeTrackingCategories2);
            }
        }

        /// <summary>
        /// A null value is stored as false, so the getter returns false for it afterwards.
        /// </summary>
        public bool? IncludeAllAccounts
        {
            get
            {
                return _includeAllAccounts;
            }
            set
            {
                if (_includeAllAccounts == value)
                {
                    return;
                }
                _includeAllAccounts = value.GetValueOrDefault();
                DalriliaDb.Save(()=> this.IncludeAllAccounts);
            }
        }

        /// <summary>
        /// A change here, or to UseSegmentSubAccounts or IsTrialBalanceReversed, reaches a cached
        /// MYOB Advanced connector only through its refresh on the next IntegrationDB read.
        /// </summary>
        public bool UseSubAccounts
        {
            get
            {
                return _useSubAccounts;
            }

            set
            {
                if (_useSubAccounts == value)
                {
                    return;
                }

                _useSubAccounts = value;
                DalriliaDb.Save(()=> this.UseSubAccounts);
            }
        }
        /// <summary>
        /// A change reaches a cached Sage 200 connector through its refresh on the next
        /// IntegrationDB read.
        /// </summary>
        public bool UseSegments
        {
            get
            {
                return _UseSegments;
            }

            set
            {
                if (_UseSegments == value)
                {
                    return;
                }

                _UseSegments = value;
                DalriliaDb.Save(() => this.UseSegments);
            }
        }

        public bool UseSegmentSubAccounts
        {
            get
            {
                return _useSegemntSubAccounts;
            }

            set
            {
                if (_useSegemntSubAccounts == value)
                {
                    return;
                }

                _useSegemntSubAccounts = value;
                DalriliaDb.Save(()=> this.UseSegmentSubAccounts);
            }
        }
        public bool IsTrialBalanceReversed
        {
            get
            {
                return _isTrialBalanceReversed;
            }

            set
            {
                if (_isTrialBalanceReversed == value)
                {
                    return;
                }

                _isTrialBalanceReversed = value;
                DalriliaDb.Save(()=> this.IsTrialBalanceReversed);
            }
        }

        /// <summary>
        /// When the field holds DateTime.MinValue, the getter substitutes the forecast's start date
        /// and keeps it in the field without saving it.
        /// </summary>
        public DateTime FinancialYear
        {
            get
            {
                if (_FinancialYear == DateTime.MinValue)
                {
                    _FinancialYear = this.Forecast.ForecastStartDate;
                }

                return _FinancialYear;
            }
            set
            {
                if (_FinancialYear == value)
                {
                    return;
                }

                _FinancialYear = value;
                DalriliaDb.Save(()=> this.FinancialYear);
            }
        }

        /// <summary>
        /// Only the calendar year of FinancialYear counts. Every date within one year yields the
        /// same text, and that text is what the MYOB Advanced and Sage 200 connectors receive.
        /// </summary>
        public string FinancialYearsYear
        {
            get { return FinancialYear.Year.ToString(); }
        }

        #endregion 
        #region File related stuff

        /// <summary>
        /// Part of the joined credentials, so a change here also affects the cached connector on
        /// the next IntegrationDB read.
        /// </summary>
        public string DataFileLocation
        {
            get
            {
                return this._dataFileLocation;
            }

            set
            {
                if (this._dataFileLocation == value)
                {
                    return;
                }

                this._dataFileLocation = value;
                DalriliaDb.Save(() => this.DataFileLocation);
            }
        }

        /// <summary>
        /// An empty or null map is replaced in the field, without a save, by the identity map
        /// pairing each index 0 to 11 with itself. Setting an empty string therefore still reads
        /// back as that default.
        /// </summary>
        public string DataFieldMap
        {
            get
            {
                if (string.IsNullOrEmpty(_dataFieldMap))
                {
                    this._dataFieldMap = "0:0,1:1,2:2,3:3,4:4,5:5,6:6,7:7,8:8,9:9,10:10,11:11";
                }

                return this._dataFieldMap;
            }

            set
            {
                if (this._dataFieldMap == value)
                {
                    return;
                }

                this._dataFieldMap = value;
                DalriliaDb.Save(() => this.DataFieldMap);
            }
        }

        #endregion

        /// <summary>
        /// Null becomes an empty string in the field, unsaved, so callers that split or edit it
        /// never receive null. IntegrationSegment removes dimension codes from this list when a
        /// segment is deselected.
        /// </summary>
        public string SelectedDimensions
        {
            get
            {
                if (string.IsNullOrEmpty(_selectedDimentions))
                {
                    this._selectedDimentions = "";
                }

                return this._selectedDimentions;
            }

            set
            {
                if (this._selectedDimentions == value)
                {
                    return;
                }

                this._selectedDimentions = value;
                DalriliaDb.Save(() => this.SelectedDimensions);
            }
        }
        #region Dimensions & Segments' properties

        /// <summary>
        /// These three flags are in-memory only; setting them calls no save.
        /// </summary>
        public bool AccountCodeAsRecordChecked { get; set; }

        public bool AccountCodeAsFolderChecked { get; set; }

        public bool XeroImportAllAccounts { get; set; }
      #region Dimension1

        /// <summary>
        /// Null becomes an empty string in the field, unsaved, so IntegrationSegment can split and
        /// append without a null check. Each of its edits is saved at once through this setter.
        /// </summary>
        public string Dimension1SelectedSegments
        {
            get
            {
                if (string.IsNullOrEmpty(_dimention1SelectedSegments))
                {
                    this._dimention1SelectedSegments = "";
                }

                return this._dimention1SelectedSegments;
            }

            set
            {
                if (this._dimention1SelectedSegments == value)
                {
                    return;
                }

                this._dimention1SelectedSegments = value;
                DalriliaDb.Save(() => this.Dimension1SelectedSegments);
            }
        }

        /// <summary>
        /// Splits the raw field on commas, and an empty or null list gives an empty sequence.
        /// Because entries are appended after a comma, ",A,B" yields "", "A" and "B", including one
        /// empty entry.
        /// </summary>
        public IEnumerable<string> Dimension1SelectedSegmentsEnumerable
        {
            get
            {
                if (string.IsNullOrEmpty(this._dimention1SelectedSegments))
                    return Enumerable.Empty<string>();

                return this._dimention1SelectedSegments.Split(",".ToCharArray()).ToList();
            }
        }
        #endregion
        #region Dimension2

        /// <summary>
        /// Counterpart of Dimension1SelectedSegments, edited by IntegrationSegment when the
        /// segment's dimension is at index 1 of the connector's Dimensions.
        /// </summary>
        public string Dimension2SelectedSegments
        {
            get
            {
                if (string.IsNullOrEmpty(_dimention2SelectedSegments))
                {
                    this._dimention2SelectedSegments = "";
                }

                return this._dimention2SelectedSegments;
            }

            set
            {
                if (this._dimention2SelectedSegments == value)
                {
                    return;
                }

                this._dimention2SelectedSegments = value;
                DalriliaDb.Save(() => this.Dimension2SelectedSegments);
            }
        }
        /// <summary>
        /// Same splitting as Dimension1SelectedSegmentsEnumerable, including the empty leading
        /// entry.
        /// </summary>
        public IEnumerable<string> Dimension2SelectedSegmentsEnumerable
        {
            get
            {
                if (string.IsNullOrEmpty(this._dimention2SelectedSegments))
                    return Enumerable.Empty<string>();

                return this._dimention2SelectedSegments.Split(",".ToCharArray()).ToList();
            }
        }
        #endregion
        #region Dimension3

        /// <summary>
        /// Edited by IntegrationSegment when the segment's dimension is at index 2.
        /// </summary>
        public string Dimension3SelectedSegments
        {
            get
            {
                if (string.IsNullOrEmpty(_dimention3SelectedSegments))
                {
                    this._dimention3SelectedSegments = "";
                }

                return this._dimention3SelectedSegments;
            }

            set
            {
                if (this._dimention3SelectedSegments == value)
                {
                    return;
                }

                this._dimention3SelectedSegments = value;
                DalriliaDb.Save(() => this.Dimension3SelectedSegments);
            }
        }

        public IEnumerable<string> Dimension3SelectedSegmentsEnumerable
        {
            get
            {
                if (string.IsNullOrEmpty(this._dimention3SelectedSegments))
                    return Enumerable.Empty<string>();

                return this._dimention3SelectedSegments.Split(",".ToCharArray()).ToList();
            }
        }
        #endregion
        #region Dimension4

        /// <summary>
        /// Edited by IntegrationSegment when the segment's dimension is at index 3.
        /// </summary>
        public string Dimension4SelectedSegments
        {
            get
            {
                if (string.IsNullOrEmpty(_dimention4SelectedSegments))
                {
                    this._dimention4SelectedSegments = "";
                }

                return this._dimention4SelectedSegments;
            }

            set
            {
                if (this._dimention4SelectedSegments == value)
                {
                    return;
                }

                this._dimention4SelectedSegments = value;
                DalriliaDb.Save(() => this.Dimension4SelectedSegments);
            }
        }

        public IEnumerable<string> Dimension4SelectedSegmentsEnumerable
        {
            get
            {
                if (string.IsNullOrEmpty(this._dimention4SelectedSegments))
                    return Enumerable.Empty<string>();

                return this._dimention4SelectedSegments.Split(",".ToCharArray()).ToList();
            }
        }
        #endregion
        #region Dimension5

        /// <summary>
        /// Edited by IntegrationSegment when the segment's dimension is at index 4, the last one it
        /// handles.
        /// </summary>
        public string Dimension5SelectedSegments
        {
            get
            {
                if (string.IsNullOrEmpty(_dimention5SelectedSegments))
                {
                    this._dimention5SelectedSegments = "";
                }

                return this._dimention5SelectedSegments;
            }

            set
            {
                if (this._dimention5SelectedSegments == value)
                {
                    return;
                }

                this._dimention5SelectedSegments = value;
                DalriliaDb.Save(() => this.Dimension5SelectedSegments);
            }
        }

        public IEnumerable<string> Dimension5SelectedSegmentsEnumerable
        {
            get
            {
                if (string.IsNullOrEmpty(this._dimention5SelectedSegments))
                    return Enumerable.Empty<string>();

                return this._dimention5SelectedSegments.Split(",".ToCharArray()).ToList();
            }
        }
        #endregion
        #region AsFolder_Booleans for all five dimensions

        public bool Dimension1AsFolder
        {
            get
            {
                return _dimension1AsFolder;
            }
            set
            {
                if (_dimension1AsFolder == value)
                {
                    return;
                }
                _dimension1AsFolder = value;
                DalriliaDb.Save(()=> this.Dimension1AsFolder);
            }
        }

        /// <summary>
        /// One of six GL code segment strings, numbered 0 to 5, each saved on change. IntegrationDB
        /// passes none of them to a connector.
        /// </summary>
        public string GLCodeSegments0
        {
            get
            {
                return _GLCodeSegments0;
            }
            set
            {
                if (_GLCodeSegments0 == value)
                {
                    return;
                }
                _GLCodeSegments0 = value;
                DalriliaDb.Save(() => this.GLCodeSegments0);
            }
        }

        public string GLCodeSegments1
        {
            get
            {
                return _GLCodeSegments1;
            }
            set
            {
                if (_GLCodeSegments1 == value)
                {
                    return;
                }
                _GLCodeSegments1 = value;
                DalriliaDb.Save(()=> this.GLCodeSegments1);
            }
        }

        /// <summary>
        /// Saved on change like the GL code segments; IntegrationDB does not read it.
        /// </summary>
        public string SegmentFilter
        {
            get
            {
                return _SegmentFilter;
            }
            set
            {
                if (_SegmentFilter == value)
                {
                    return;
                }
                _SegmentFilter = value;
                DalriliaDb.Save(()=> this.SegmentFilter);
            }
        }

        public string GLCodeSegments2
        {
            get
            {
                return _GLCodeSegments2;
            }
            set
            {
                if (_GLCodeSegments2 == value)
                {
                    return;
                }
                _GLCodeSegments2 = value;
                DalriliaDb.Save(()=> this.GLCodeSegments2);
            }
        }

        public string GLCodeSegments3
        {
            get
            {
                return _GLCodeSegments3;
            }
            set
            {
                if (_GLCodeSegments3 == value)
                {
                    return;
                }
                _GLCodeSegments3 = value;
                DalriliaDb.Save(()=> this.GLCodeSegments3);
            }
        }

        public string GLCodeSegments4
        {
            get
            {
                return _GLCodeSegments4;
            }
            set
            {
                if (_GLCodeSegments4 == value)
                {
                    return;
                }
                _GLCodeSegments4 = value;
                DalriliaDb.Save(()=> this.GLCodeSegments4);
            }
        }

        public string GLCodeSegments5
        {
            get
            {
                return _GLCodeSegments5;
            }
            set
            {
                if (_GLCodeSegments5 == value)
                {
                    return;
                }
                _GLCodeSegments5 = value;
                DalriliaDb.Save(()=> this.GLCodeSegments5);
            }
        }

        public bool Dimension2AsFolder
        {
            get
            {
                return _dimension2AsFolder;
            }
            set
            {
                if (_dimension2AsFolder == value)
                {
                    return;
                }
                _dimension2AsFolder = value;
                DalriliaDb.Save(()=> this.Dimension2AsFolder);
            }
        }

        public bool Dimension3AsFolder
        {
            get
            {
                return _dimension3AsFolder;
            }
            set
            {
                if (_dimension3AsFolder == value)
                {
                    return;
                }
                _dimension3AsFolder = value;
                DalriliaDb.Save(()=> this._dimension3AsFolder);
            }
        }

        public bool Dimension4AsFolder
        {
            get
            {
                return _dimension4AsFolder;
            }
            set
            {
                if (_dimension4AsFolder == value)
                {
                    return;
                }
                _dimension4AsFolder = value;
                DalriliaDb.Save(()=> this.Dimension4AsFolder);
            }
        }

        public bool Dimension5AsFolder
        {
            get
            {
                return _dimension5AsFolder;
            }
            set
            {
                if (_dimension5AsFolder == value)
                {
                    return;
                }
                _dimension5AsFolder = value;
                DalriliaDb.Save(()=> this.Dimension5AsFolder);
            }
        }
        #endregion

        #endregion

        #region Database related stuff

        /// <summary>
        /// Like Username, Password and DataFileLocation, a change here alters the joined credential
        /// string. The next IntegrationDB read then rebuilds a non-Xero connector or updates a Xero
        /// one.
        /// </summary>
        public string DbConnectionString
        {
            get
            {
                return this._dbConnectionString;
            }

            set
            {
                if (this._dbConnectionString == value)
                {
                    return;
                }

                this._dbConnectionString = value;
                DalriliaDb.Save(() => this.DbConnectionString);
            }
        }
        
        /// <summary>
        /// Not part of the joined credentials, so a change leaves any cached connector in place.
        /// Connectors built here get an empty DatabaseName regardless.
        /// </summary>
        public string DatabaseName
        {
            get
            {
                return this._dbName;
            }

            set
            {
                if (this._dbName == value)
                {
                    return;
                }

                this._dbName = value;
                DalriliaDb.Save(() => this.DatabaseName);
            }
        }
        
        /// <summary>
        /// Not part of the joined credentials either. A cached MYOB Advanced connector still picks
        /// up a change on its next refresh; other cached connectors do not.
        /// </summary>
        public string SelectedChartOfAccounts
        {
            get
            {
                return this._selectedChartOfAccounts;
            }

            set
            {
                if (this._selectedChartOfAccounts == value)
                {
                    return;
                }

                this._selectedChartOfAccounts = value;
                DalriliaDb.Save(() => this.SelectedChartOfAccounts);
            }
        }

        /// <summary>
        /// Saved on change, but IntegrationDB reads FinancialYear, not this value.
        /// </summary>
        public DateTime FinancialYearStart
        {
            get
            {
                return this._financialYearStart;
            }

            set
            {
                if (this._financialYearStart == value)
                {
                    return;
                }

                this._financialYearStart = value;
                DalriliaDb.Save(()=> this.FinancialYearStart);
            }
        }

        /// <summary>
        /// Besides its login role, this value becomes the ConsumerSecret of a XeroDatabase.
        /// </summary>
        public string Username
        {
            get
            {
                return this._username;
            }

            set
            {
                if (this._username == value)
                {
                    return;
                }

                this._username = value;
                DalriliaDb.Save(() => this.Username);
            }
        }

        /// <summary>
        /// Besides its login role, this value becomes the SigningCertificatePass of a XeroDatabase.
        /// </summary>
        public string Password
        {
            get
            {
                return this._password;
            }

            set
            {
                if (this._password == value)
                {
                    return;
                }

                this._password = value;
                DalriliaDb.Save(() => this.Password);
            }
        }

        /// <summary>
        /// In-memory flag; setting it calls no save.
        /// </summary>
        public bool IsConnected { get; set; }

        #endregion
        #endregion
        #region Constructors

        /// <summary>
        /// Both constructors only pass their argument to ForecastEntity, so each setting starts at
        /// its field initializer.
        /// </summary>
        public ForecastIntegrationSettings(ForecastEntity parent) 
                : base(parent)
        {
        }
        
        public ForecastIntegrationSettings(Node node)
                : base(node)
        {
        }

        #endregion
    }
}
