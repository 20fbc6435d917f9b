/*
 * Derives the journal section from the other assets and liabilities section, restricts it to
 * journal records and makes CanDelete false. Both constructors defer entirely to that base class.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class JournalSection : OtherAssetsLiabilitiesSection
    {
        #region Public Properties

        public override IEnumerable<NodeType> ValidRecordTypes => new[] { NodeType.JournalRecord };

        public override bool CanDelete => false;

        #endregion

        #region Constructors

        public JournalSection(Forecast parent) : base(parent)
        {
        }

        public JournalSection(Node node) : base(node)
        {
        }

        #endregion
    }
}
