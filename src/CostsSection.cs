/*
 * Defines a profit-and-loss section for costs that inherits section adding, department adding and
 * what-if recalculation from PnLSection, and narrows what may be placed inside it.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class CostsSection : PnLSection
    {
        /// <summary>
        /// Two sub-section types may sit beneath a costs section; OverheadsSection inherits this
        /// same list.
        /// </summary>
        public override IEnumerable<NodeType> ValidNodeTypes
        {
            get
            {
                yield return NodeType.Section_CostsOtherCosts;
                yield return NodeType.Section_OtherEntriesToFinalProfitAndLoss;
            }
        }

        /// <summary>
        /// Seven record types are accepted: plain, separately invoiced and accrued or prepaid
        /// costs, stock, and wages.
        /// </summary>
        public override IEnumerable<NodeType> ValidRecordTypes
        {
            get
            {
                yield return NodeType.CostsRecord;
                yield return NodeType.SeparatelyInvoicedCostsRecord;
                yield return NodeType.AccruedPrepaidCostsRecord;
				yield return NodeType.StockRecord;
                yield return NodeType.SeparatelyInvoicedStockRecord;
                yield return NodeType.WagesRecord;
                yield return NodeType.GrossWagesRecord;
            }
        }

        public CostsSection(Forecast parent) : base(parent) { }
        public CostsSection(Node node) : base(node) { }
    }
}
