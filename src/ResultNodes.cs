/*
 * Two Result nodes whose values are not computed by Calculate, which is empty in both.
 * ConsolidatedResult reads each period from the consolidation forecast and ignores writes;
 * ReferencedResult points its ValuesNodeId at another record's stored result, chosen through
 * TargetRecordNode.
 */
using System;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class ConsolidatedResult : Result
    {
        public override decimal this[int index]
        {
            get
            {
                // Forecast must be a Consolidation, or the cast throws; each read goes back to
                // GetConsolidatedResult for this record, budget type, data type, forecast and
                // currency.
                return ((Consolidation)Forecast).GetConsolidatedResult(Record.Node, Forecast.CurrentBudget.NodeType, this.BudgetDataType, this.ForecastNodeId, index, this.CurrencyNodeId);
            }
            set
            {
            }
        }

        public ConsolidatedResult(ForecastEntity parent)
            : base(parent)
        {

        }

        public ConsolidatedResult(Node node)
            : base(node)
        {
        }

        /// <summary>
        /// Sums from index -1 through index, e.g. index 1 gives this[-1] + this[0] + this[1].
        /// </summary>
        public override decimal GetBalance(int index)
        {
            decimal total = 0;
            for (int i = -1; i <= index; i++)
            {
                total += this[i];
            }
            return total;
        }

        /// <summary>
        /// Inclusive at both ends; when startIndex is greater than endIndex the result is 0.
        /// </summary>
        public override decimal GetTotal(int startIndex, int endIndex)
        {
            decimal total = 0;
            for (int i = startIndex; i <= endIndex; i++)
            {
                total += this[i];
            }
            return total;
        }

        public override void Calculate(bool calculateParent = true)
        {
        }
    }

    public class ReferencedResult : Result
    {
        public override System.Nullable<int> ValuesNodeId
        {
            get
            {
                // Returns null until TargetRecordNode is set; otherwise the id is looked up by
                // that node, the current budget type, the data type and the currency code.
                if (TargetRecordNode != null)
                {
                    return DalriliaDb.GetResultNodeIdByBudgetDataTypeAndCurrencyNodeId(TargetRecordNode.NodeId, Forecast.CurrentBudget.NodeType, BudgetDataType, Currency.Tla);
                }
                else
                {
                    return null;
                }
            }
        }

        public Node TargetRecordNode { get; set; }

        public ReferencedResult(ForecastEntity parent)
            : base(parent)
        {

        }

        public ReferencedResult(Node node)
            : base(node)
        {
        }

        public override void Calculate(bool calculateParent = true)
        {
        }
    }
}
