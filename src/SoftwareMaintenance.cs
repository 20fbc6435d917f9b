/*
 * Gathers product, version and licence information for the application and runs the update check.
 * Licence limits and add-ons come from the licensing module, with fixed values substituted
 * whenever IsDemoVersion is true; that property returns false, so the licensing-module values
 * apply. Seed and Licensing validate the licence and exit the process on an expired one.
 * CheckForUpdate uses a registry-stored next-check time, fetches version info from an update
 * server and reports an UpdateDalriliaStatus code. Until a user has logged in, it defers through
 * PendingUpdateDalrilia.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Collections;
using System.Windows.Forms;
using Dalrilia.Licensing;
using Dalrilia.Update;
using System.Net;
using System.Security.Principal;
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel;
using System.IO;
using System.Net.Http;

namespace Dalrilia.Model
{
    public static class SoftwareMaintenance
    {
        private static readonly String UPDATEURL = "test.appupdate.vendor.example";
        public static readonly DateTime DemoExpiryDate = new DateTime(2015, 11, 30);

        /// <summary>
        /// Set when an update check is skipped because no user is logged in; cleared whenever a
        /// check runs.
        /// </summary>
        static internal bool PendingUpdateDalrilia = false;

        #region SOFTWARE INFORMATION
        public static String ProductName
        {
            get { return "Dalrilia" + (IsDemoVersion ? " (DEMO)" : ""); }
        }

        public static String Version
        { get {
                String version = Dalrilia.Model.Properties.Settings.Default.Version;
                return version.Substring(0, version.LastIndexOf('.'));
        } }

		public static String LongVersion
		{
			get
			{
				String version = Dalrilia.Model.Properties.Settings.Default.Version;
				return version;
			}
		}
		
		public static Boolean IsDemoVersion
		{
			get{
				return false;
			}
		}

        public static bool hasUserAdminAddOn
        {
            get
            {
                if (IsDemoVersion)
                    return true;
                // True with the ADMIN add-on or when the licence serial number has a particular
                // prefix.
                return AddOns.Contains("ADMIN") || Dalrilia.Licensing.ManagementInfo.Instance.LicInfo.serial_number.StartsWith("F51");
            }
        }
        /// <summary>
        /// Iterator: the licensing module is read again on each enumeration, and nothing is yielded
        /// in demo mode.
        /// </summary>
        public static IEnumerable<String> AddOns { get
            {
                if (IsDemoVersion)
                {
                    yield break;
                }
                foreach (String addon in Dalrilia.Licensing.ManagementInfo.AddOns)
                {
                    yield return addon;
                }
                yield break;
            }
        }

        public static IEnumerable<SoftwareIntegrationType> SoftwareIntegrationTypes { get
            {
                if (IsDemoVersion)
                {
                    yield break;
                }
                foreach (SoftwareIntegrationType softwareIntegrationType in Dalrilia.Licensing.ManagementInfo.SoftwareIntegrationTypes)
                {
                    yield return softwareIntegrationType;
                }
                yield break;
            }
        }
        public static Int32 LicenseNumberOfUsers
        {
            get { return (IsDemoVersion) ? 10 : Dalrilia.Licensing.ManagementInfo.LicenseNumberOfUsers; }
        }
        public static Boolean IsNetworkLicense
        {
            get { return (IsDemoVersion) ? true : Dalrilia.Licensing.ManagementInfo.IsNetworkLicense; }
        }
        /// <summary>
        /// Unlike the limits around them, these two flags have no demo override.
        /// </summary>
        public static Boolean HasThirdPartyViews
        {
            get { return Dalrilia.Licensing.ManagementInfo.HasThirdPartyReportViews; }
        }
        public static Boolean HasContractRetentions
        {
            get { return Dalrilia.Licensing.ManagementInfo.HasContractRetentions; }
        }
        public static Int32 LicenseNumberOfForecasts
        {
            get { return (IsDemoVersion) ? 100 : Dalrilia.Licensing.ManagementInfo.LicenseNumberOfForecasts; }
        }
        public static Int32 LicenseNumberOfConsolidations
        {
            get { return (IsDemoVersion) ? 100 : Dalrilia.Licensing.ManagementInfo.LicenseNumberOfConsolidations; }
        }
        /// <summary>
        /// Recounted from the root node on every read.
        /// </summary>
        public static Int32 CurrentNumberOfConsolidations
        {
            get
            {
                return Node.ROOT.GetExistingChildNodesOfType(NodeType.Consolidation).Count();
            }
        }
        public static Int32 CurrentNumberOfForecasts
        {
            get
            {
                return Node.ROOT.GetExistingChildNodesOfType(NodeType.StandardForecast).Count();
            }
    }
    /// <summary>
    /// The licence limit must be strictly greater than the current count, e.g. a limit of 100
    /// allows creation with 99 existing but not with 100; any other node type returns false.
    /// </summary>
    public static Boolean CanNewForecast(NodeType nodetype)
        {
            switch (nodetype)
            {
                case NodeType.FORECAST:
                    return (LicenseNumberOfForecasts > CurrentNumberOfForecasts);
                case NodeType.DBCONSOLIDATION:
                    return (LicenseNumberOfConsolidations > CurrentNumberOfConsolidations);
                default:
                    return false;
            }
        }
        #endregion
        #region SEED
        /// <summary>
        /// Returns the licensing module's code; only a zero result goes on to check the user count,
        /// and other codes are returned unchanged.
        /// </summary>
        public static Int32 CheckLicense()
        {
            if (IsDemoVersion)
                return 0;

            int r = Dalrilia.Licensing.ManagementInfo.Instance.CheckLicense();
            if (r == 0)
            {
                CheckUserCount();
            }

            return r;
        }
        public static Boolean CanAddUser()
        {
            // The count minus one is compared: with a limit of 10, a collection of 10 still allows
            // one more, while 11 does not.
            return ForecastTreeRoot.UserCollection.Count - 1 < LicenseNumberOfUsers;
        }
        public static void CheckUserCount()
        {
            ForecastTreeRoot.UserCollection.CheckUserCount(LicenseNumberOfUsers);
        }
        
        public static void Seed()
        {
            // In demo mode the process exits once today is past DemoExpiryDate; otherwise the
            // licensing module is seeded with a fixed product code.
            if (IsDemoVersion)
            {
                if (DateTime.Today.CompareTo(DemoExpiryDate) > 0)
                {
                    MessageBox.Show("This Demo version of Forecast 5 has been expried. Please contact Forecast 5 support.");
                    System.Environment.Exit(0);
                }
            }
            else
            {
                Dalrilia.Licensing.ManagementInfo.Seed("FRCST5");
            }
        }
        #endregion
        #region CHECK FOR UPDATE
        private static int CompareVersionStrings(string a, string b)
        {
            System.Version va, vb;
            // Compared as System.Version when both parse, so 1.10 ranks above 1.9; a
            // single-component string such as 5 fails TryParse, and then plain string comparison
            // applies.
            if (System.Version.TryParse(a, out va) && System.Version.TryParse(b, out vb))
                return va.CompareTo(vb);
            return a.CompareTo(b);
        }

        public static Int32 CheckForUpdate(Boolean showVersionUptoDate, Boolean doUpdate)
        {
            // Lets the default proxy authenticate with the current Windows user's credentials
            // before any web request.
            WebRequest.DefaultWebProxy.Credentials = CredentialCache.DefaultCredentials;

            // Without a logged-in user the check is deferred: the pending flag is set and 0 is
            // returned.
            if (!UserMaintenance.HasLoggedIn)
            {
                PendingUpdateDalrilia = true;
                return 0;
            }

            PendingUpdateDalrilia = false;

            Int32 lAutoUpdateIntervalDays = 1;

            Int32 lAutoUpdateIntervalDaysOnError = 14;

            String lUpdateMode;

            try
            {
                // Automatic checks (showVersionUptoDate false) stop here until the stored
                // NextAutoUpdate tick count is reached; a missing or unreadable value is ignored
                // and the check proceeds.
                if (!showVersionUptoDate)
                {
                    try
                    {
                        Int64 lUpdateTime = Int64.Parse(F5_Registry.Read("NextAutoUpdate")?.ToString());
                        if (DateTime.Now.Ticks < lUpdateTime)
                            return 0;
                    }
                    catch
                    { }
                }

                //Server URL
                string lUpServer;
                //Initialise update info web server
                Console.WriteLine(Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString());

                // Accounts on one specific domain that can also reach a particular update share
                // use an internal server; everyone else uses the public one, with the same info
                // file name.
                if (WindowsIdentity.GetCurrent().Name.ToUpper().StartsWith("DEVDOMAIN")
                    && Directory.Exists(@"\\UPDATESRV\c$\inetpub\wwwroot\AppUpdate\Dalrilia"))
                {
                    lUpServer = "devupdate.internal.example/appupdate/dalrilia";
                    lUpdateMode = "DalriliaUpdateV3UK.txt";
                }
                else
                {
                    lUpServer = "appupdate.vendor.example";
                    lUpdateMode = "DalriliaUpdateV3UK.txt";
                }

                // doUpdate only opens the release page in the browser and returns 0, before
                // anything is downloaded.
                if (doUpdate)
                {
                    System.Diagnostics.Process.Start("http://vendor.example/release");
                    return 0;
                }

                string lAssemblyVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion;
                //Application Path
                string lAppDir = AppDomain.CurrentDomain.BaseDirectory;

                //Create temp directory to store Update info and installer file
                string lInstallFileDir = System.IO.Path.GetTempPath();
                // A fresh temp subfolder named after the current tick count holds the downloaded
                // update info.
                lInstallFileDir = System.IO.Path.Combine(lInstallFileDir, DateTime.Now.Ticks.ToString());
                Directory.CreateDirectory(lInstallFileDir);

                //Get latest version update info from server
                List<string> lUpdateInfo = Update.Update.getUpdateInfo("http://" + lUpServer + "/", lUpdateMode, lInstallFileDir, 1);

                // The list must reach the UpdateInfo.VERSION index; a null or shorter list is
                // treated like no newer version.
                Int32 lResult; 
                //Check latest version
                if (lUpdateInfo != null && lUpdateInfo.Count() > (int)UpdateInfo.VERSION)
                {
                    // Positive when the server's version is newer than the running assembly's
                    // ProductVersion, which is reported as NEW_VERSION.
                    if (CompareVersionStrings(lUpdateInfo[(int)UpdateInfo.VERSION], lAssemblyVersion) > 0)
                    {
                        if (!doUpdate)
                            return (int)UpdateDalriliaStatus.NEW_VERSION; //new version is available notify to update

                        UserMaintenance.UserLogOut();

                        string lAppName = "Dalrilia.View";
                        string lAppPath = lAppDir + lAppName + ".exe";
                        string lExecPath = lAppDir + "Dalrilia.Update.exe";

                        string LICENSE_URI = @"http://licensing.internal.example/WSLicensing/Service1.asmx";
                        BasicHttpBinding binding = new BasicHttpBinding();
                        binding.UseDefaultWebProxy = true;
                    EndpointAddress endpointAddress = new EndpointAddress(LICENSE_URI);

                        //Launch installer and restart app
                        Update.Update.InstallUpdateRestart(
                            lUpdateInfo[(int)UpdateInfo.PATCH],
                            lUpdateInfo[(int)UpdateInfo.FILESIZE],
                            lAppDir,
                            lAppName,
                            lAppPath,
                            "updated-" + lUpdateInfo[(int)UpdateInfo.VERSION],
                            lExecPath
                            );

                        lResult = (int)UpdateDalriliaStatus.INSTALLING_UPDATE;
                    }
                    else
                        lResult = showVersionUptoDate ? (int)UpdateDalriliaStatus.UP_TO_DATE : (int)UpdateDalriliaStatus.NO_CONNECTION;
                }
                else
                    lResult = showVersionUptoDate ? (int)UpdateDalriliaStatus.UP_TO_DATE : (int)UpdateDalriliaStatus.NO_CONNECTION;

                //Save AutoUpdate Interval Days
                F5_Registry.Save("NextAutoUpdate", DateTime.Now.AddDays(lAutoUpdateIntervalDaysOnError).Ticks); 

                // Reaching the save above pushes the next automatic check
                // lAutoUpdateIntervalDaysOnError (14) days ahead; the earlier returns leave the
                // stored time unchanged.
                return lResult;

            }
            catch (Exception ex)
            {
                // Any failure except an IOException schedules a retry one day ahead; an
                // IOException leaves the stored time as it was, and the exception is always
                // rethrown.
                if (!(ex is System.IO.IOException))
                    F5_Registry.Save("NextAutoUpdate", DateTime.Now.AddDays(lAutoUpdateIntervalDays).Ticks);

                System.Diagnostics.Debug.WriteLine(ex.Message);
                throw;
            }
        }

		#endregion
		/// <summary>
		/// UpdateLicense may set show_manual, which is cleared first so that only this call's
		/// request triggers the manual licence step with the stored serial, company and email.
		/// </summary>
		public static void Licensing()
		{
			Dalrilia.Licensing.ManagementInfo.Instance.show_manual = false;
			Dalrilia.Licensing.ManagementInfo.Instance.UpdateLicense();
			if (Dalrilia.Licensing.ManagementInfo.Instance.show_manual)
			{
				Dalrilia.Licensing.ManagementInfo.Instance.ManualLicense(Dalrilia.Licensing.ManagementInfo.Instance.LicInfo.serial_number, Dalrilia.Licensing.ManagementInfo.Instance.LicInfo.company_name, Dalrilia.Licensing.ManagementInfo.Instance.LicInfo.email);
			}

			bool _expired = false;
			string reason = "Dalrilia is closing because your licence is ";
			DateTime? _myobexpiry = Dalrilia.Licensing.ManagementInfo.Instance.LicInfo.expiry_date;

			// DateTime.CompareTo(object) returns a positive value for null, so a missing expiry
			// date also counts as expired and closes the application.
			if (DateTime.Now.CompareTo(Dalrilia.Licensing.ManagementInfo.Instance.LicInfo.expiry_date) > 0)
			{
				reason += "expired.";
				_expired = true;
			}

			if (_expired)
			{
				System.Windows.Forms.MessageBox.Show(reason + "\n\nPlease contact us at www.vendor.example for assistance.", "Dalrilia Licence Error");
				System.Environment.Exit(0);
			}
		}


        /// <summary>
        /// Clears the pending flag before delegating; with both defaults false this is an automatic
        /// check that honours the stored schedule.
        /// </summary>
        public static int UpdateDalrilia(Boolean showVersionUptoDate = false, Boolean doUpdate = false)
        {
            PendingUpdateDalrilia = false;
            return CheckForUpdate(showVersionUptoDate, doUpdate);
        }

    }
}
