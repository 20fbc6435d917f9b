using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// Costs section that allows other-costs and final-P&amp;L-entry child sections and the listed
    /// cost record types. Its deletion rule comes from the addable-section base class.
    /// </summary>
    public class CostsSection : PnLSection
    {
        public override IEnumerable<NodeType> ValidNodeTypes
        {
            get
            {
                yield return NodeType.Section_CostsOtherCosts;
                yield return NodeType.Section_OtherEntriesToFinalProfitAndLoss;
            }
        }

        public override IEnumerable<NodeType> ValidRecordTypes
        {
            get
            {
                yield return NodeType.Record_Variable;
                yield return NodeType.Record_Fixed;
                yield return NodeType.Record_TradeSupport;
				yield return NodeType.Record_Discount;
                yield return NodeType.Record_FixedTaxPercentageOverheads;
                yield return NodeType.Record_VariableTaxPercentage;
                yield return NodeType.Record_FixedTaxPercentage;
                yield return NodeType.Record_Bonus;
                yield return NodeType.Record_Retainer;
            }
        }

        public CostsSection(Forecast parent) : base(parent) { }
        public CostsSection(Node node) : base(node) { }
    }
}
