/*
 * Holds one account record taken from an integration: its code, names, up to three record codes,
 * section and node types, AccountRight AccountType, twelve balances and five cost-centre values.
 * IntegrationGlCodeId falls back to Code when no separate ID has been set, and ToString builds a
 * display label from Name and Code.
 */
using Dalrilia.Common;
using MYOB.AccountRight.SDK.Contracts.Version2.GeneralLedger;
namespace Dalrilia.Model
{

    public class IntegrationRecordInfo
    {
        /// <summary>
        /// Starts with twelve zero balances; the setter replaces the whole array, so its length
        /// after that is whatever the caller supplies.
        /// </summary>
        decimal[] _balance = new decimal[12];
        /// <summary>
        /// The three record codes start as empty strings rather than null.
        /// </summary>
        string _recordCode1 = "";
        string _recordCode2 = "";
        string _recordCode3 = "";

        public string Code { get; set; }

        public string Name { get; set; }
        public string Postable { get; set; }
        public string Budget { get; set; }
        public string DebugName { get; set; }
        public string RecordCode1
        {
            get { return _recordCode1; }
            set { _recordCode1 = value; }
        }
        public string RecordCode2
        {
            get { return _recordCode2; }
            set { _recordCode2 = value; }
        }
        public string RecordCode3
        {
            get { return _recordCode3; }
            set { _recordCode3 = value; }
        }
        public string SectionName { get; set; }
        public NodeType SectionType { get; set; }
        public double IntegrationNodeType { get; set; }
        public string StringIntegrationNodeType { get; set; }
        public AccountType AccountType { get; set; }
        public string DepreciationGLCode { get; set; }
        public NodeType NodeType { get; set; }
        public string FolderName { get; set; }
        public string Active { get; set; }
        public decimal[] Balance
        {
            get
            {
                return _balance;
            }
            set
            {
                _balance = value;
            }
        }

        string _integrationGlCodeId = "";
        /// <summary>
        /// Returns Code while the stored ID is null or empty, so a record with Code "4-1000" and no
        /// ID set reports "4-1000"; once a non-empty value is assigned, that value is returned
        /// instead.
        /// </summary>
        public string IntegrationGlCodeId
        {
            get
            {
                if (string.IsNullOrEmpty(_integrationGlCodeId))
                {
                    return Code;
                }

                return _integrationGlCodeId;
            }
            set
            {
                _integrationGlCodeId = value;
            }
        }
        public string IntegrationOtherGlCodes { get; set; }
        public override string ToString()
        {
            // Strips apostrophes from Name before adding the code in brackets, so Name "Owner's
            // Drawings" with Code "3-1000" gives "Owners Drawings [3-1000]".
            return Name.Replace("'", "") + " [" + Code + "]";
        }
        /// <summary>
        /// Five cost-centre slots, each null until set; the setter replaces the whole array.
        /// </summary>
        string[] _costCenter = new string[5];
        public string [] costcenter
        {
            get
            {
                return _costCenter;
            }
            set
            {
                _costCenter = value;
            }
        }

    }
}
