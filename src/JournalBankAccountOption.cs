/*
 * A yes/no option labelled "Is Journal"; unlike the other options here, the label is returned as
 * plain text without going through Localization.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class JournalBankAccountOption : BooleanOption
    {
        public override string LocalizedLabel
        {
            get { return "Is Journal"; }
        }

        public JournalBankAccountOption(ForecastEntity parent)
            : base(parent) { }

        public JournalBankAccountOption(Node node)
            : base(node) { }
    }
}
