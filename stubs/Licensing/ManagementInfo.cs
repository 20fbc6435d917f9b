// Stands in for Dalrilia.Licensing.ManagementInfo, the client of the maker's licence server,
// which can't be had. Only the members src/SoftwareMaintenance.cs and src/Annual.cs call.
// There is no licence server and no licence, so it ALWAYS refuses: CheckLicense fails, there are
// no add-ons and no integration types, zero forecasts, consolidations and users, no network
// licence and no optional features. Nothing is stored: no serial, key, setting or date given to
// it changes any answer.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Licensing
{
    public sealed class ManagementInfo
    {
        // What CheckLicense returns; callers take anything but 0 as failure.
        private const int NoLicence = 1;

        private ManagementInfo() { }

        public static ManagementInfo Instance { get; } = new ManagementInfo();

        /// <summary>Licensed add-on codes: none.</summary>
        public static IEnumerable<string> AddOns => Enumerable.Empty<string>();

        /// <summary>
        /// Licensed integration types: none. Given as int because the enum
        /// (Dalrilia.Common.SoftwareIntegrationType) is built with src, which references this
        /// project; the caller's `foreach (SoftwareIntegrationType t in ...)` converts each item.
        /// </summary>
        public static IEnumerable<int> SoftwareIntegrationTypes => Enumerable.Empty<int>();

        public static int LicenseNumberOfUsers => 0;
        public static int LicenseNumberOfForecasts => 0;
        public static int LicenseNumberOfConsolidations => 0;
        public static bool IsNetworkLicense => false;
        public static bool HasThirdPartyReportViews => false;
        public static bool HasContractRetentions => false;

        /// <summary>Would register the product with the licence server; there is none, so it does nothing.</summary>
        public static void Seed(string productCode) { }

        /// <summary>The licence held: none (empty serial, company and e-mail, no expiry date).</summary>
        public LicenceInfo LicInfo { get; } = new LicenceInfo();

        /// <summary>Always NoLicence: there is no licence to check.</summary>
        public int CheckLicense() => NoLicence;

        /// <summary>Whether a manual licence entry was asked for. Settable, as src sets it; changes nothing.</summary>
        public bool show_manual { get; set; }

        /// <summary>Would fetch the licence from the server; there is none, so nothing changes.</summary>
        public void UpdateLicense() { }

        /// <summary>Would register a licence entered by hand; it is ignored and nothing changes.</summary>
        public void ManualLicense(string serialNumber, string companyName, string email) { }
    }

    /// <summary>The licence details ManagementInfo.LicInfo reports: those of no licence. Read-only.</summary>
    public sealed class LicenceInfo
    {
        internal LicenceInfo() { }

        public string serial_number => string.Empty;
        public string company_name => string.Empty;
        public string email => string.Empty;

        /// <summary>
        /// None. src reads it into a DateTime? and calls DateTime.Now.CompareTo(expiry_date),
        /// which takes the object overload: against null it returns 1, so the licence counts as
        /// expired.
        /// </summary>
        public DateTime? expiry_date => null;
    }
}
