/*
 * Stores a language setting in the node's three custom text fields: ISO name, Windows name and
 * native name. Setting CultureInfo fills the display name and all three fields from one culture in
 * a single step. CultureInfo has no getter.
 */
using Dalrilia.Common;
using System.Linq.Expressions;

namespace Dalrilia.Model
{
    public class Language : ForecastSettingsData
    {
        public override InputDataUnit InputDataUnit { get { return InputDataUnit.None; } }

        public string IsoName
        {
            get
            {
                return Node.Custom1;
            }
            set
            {
                Node.Custom1 = value;
            }
        }
        public string WindowsName
        {
            get
            {
                return Node.Custom2;
            }
            set
            {
                Node.Custom2 = value;
            }
        }
        public string NativeName
        {
            get
            {
                return Node.Custom3;
            }
            set
            {
                Node.Custom3 = value;
            }
        }
        public System.Globalization.CultureInfo CultureInfo
        {
            set
            {
                // Name takes the English name. For example, the fr-FR culture gives ISO name fr
                // and Windows name fr-FR.
                Name = value.EnglishName;
                IsoName = value.TwoLetterISOLanguageName;
                WindowsName = value.Name;
                NativeName = value.NativeName;
            }
        }

        public Language(ForecastEntity parent) : base(parent)
        {
        }
        public Language(Node node) : base(node)
        {
        }
    }
}
