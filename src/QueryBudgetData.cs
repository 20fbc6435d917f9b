/*
 * Base for budget data whose values come from database queries, returned as QueryResult. The
 * virtual members supply the query parameters: parent node ids (by default just this forecast),
 * the bank account to sum (by default the record's), an optional sign, the budget data types to
 * sum and whether the opening is included. Multiplier scales each returned value and is one by
 * default.
 */
using System.Collections.Generic;
using System.Data.SqlTypes;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public abstract class QueryBudgetData : CalculatedBudgetData<QueryResult>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent"></param>
        public QueryBudgetData(ForecastEntity parent) : base(parent)
        {}

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="node"></param>
        public QueryBudgetData(Node node) : base(node)
        {}

        public virtual decimal Multiplier
        {
            get { return decimal.One; }
        }

        public virtual int? BankNodeIdToSum
        {
            get { return Record.BankAccount.NodeId; }
        }

        public virtual int? Sign
        {
            get { return null; }
        }

        public abstract bool SumOpening { get; }

        public virtual IEnumerable<int?> ParentNodeIds
        {
            get { yield return ForecastNodeId; }
        }

        public abstract IEnumerable<NodeType> BudgetDataToSum { get; }
    }
}
