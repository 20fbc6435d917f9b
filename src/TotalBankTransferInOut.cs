/*
 * Query budget data that totals BankTransferInOut entries for cash actuals and is displayed with
 * Display.All. It sums no opening value, gives no bank node id, and hands a multiplier of -1 to
 * QueryBudgetData.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class TotalBankTransferInOut : QueryBudgetData
    {
        public override Common.ActualsMode ActualsMode => ActualsMode.Cash;
        public override bool SumOpening => false;
        public override Display Display => Display.All;
        public override int? BankNodeIdToSum => null;
        public override decimal Multiplier => -1;
        public override IEnumerable<NodeType> BudgetDataToSum => new NodeType[] { NodeType.BankTransferInOut };

        public TotalBankTransferInOut(ForecastEntity parent) : base(parent)
        {
        }
        public TotalBankTransferInOut(Node node) : base(node)
        {
        }
    }
}
