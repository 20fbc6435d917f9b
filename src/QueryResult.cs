/*
 * Calculated result whose period values are summed in the database and cached in the forecast's
 * shared cache, keyed by record, budget data type, budget and currency. The indexer goes through
 * GetValue, which shifts the period by one so that the opening, period -1, sits in array slot 0.
 * ValueFactory runs the query and turns nulls into zeros. GetBalance adds the cached slots up to a
 * period. A static lock serializes GetValue across all instances.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Linq;
using System.Data;
using System.Collections.Concurrent;

namespace Dalrilia.Model
{
    public class QueryResult : CalculatedResult
    {
        /// <summary>
        /// Shared by every QueryResult, so reads from different results never run concurrently
        /// inside GetValue.
        /// </summary>
        private static object thelock = new object();

        public static void clearCache()
        {
        }

        #region Constructors

        public QueryResult( ForecastEntity parent, Budget budget ) : base( parent, budget ) { }

        public QueryResult( Node node ) : base( node ) { }

        #endregion

        /// <summary>
        /// With SumOpening, the opening (period -1) comes from the query; otherwise it is stored in
        /// the base list.
        /// </summary>
        public override int StartIndex
        {
            get { return QueryBudgetData.SumOpening ? -1 : 0; }
        }

        public override decimal this[int index]
        {
            get
            {
                return GetValue(index);
            }
            set
            {
                // Only indexes below StartIndex are stored, which means the opening when
                // SumOpening is false. Every other assignment is discarded because those values
                // come from the query.
                if (index < StartIndex)
                {
                    base[index] = value;
                }
            }
        }

        int count;

        private decimal GetValue(int index)
        {
            lock (thelock)
            {
                if (index < StartIndex)
                {
                    return base[index];
                }

                // Shifts the period to its array slot: period 0 reads slot 1 and period -1 reads
                // slot 0.
                index++;

                var key = new System.Tuple<Int32?, NodeType, Int32?, Int32?>(RecordNodeId, BudgetDataType, BudgetNodeId, CurrencyNodeId);

                // The main bank account balance skips the cache and queries the database on every
                // read.
                if (this.Record is MainBankAccountRecord && BudgetDataType == Common.NodeType.MainBankAccountBalanceb)
                {
                    return this.QueryBudgetData.Multiplier * ValueFactory(key)[index];
                }

                decimal value = 0;

                try
                {
                    // GetOrAdd runs ValueFactory only when the key is absent. Any exception here,
                    // such as an index past the end of the returned array, leaves value at 0.
                    value = Forecast.CalculatedResultValueListCache.GetOrAdd(key, ValueFactory)[index];

                }
                catch (Exception ex)
                {
                }


                return this.QueryBudgetData.Multiplier * value;
            }
        }
        private decimal[] ValueFactory( Tuple<int?, NodeType, int?, int?> key)
        {
            object[] results;
            decimal[] resultVL = new decimal[]{ };
            count++;
            
            // Consolidations use a separate query that takes no child record filter.
            if (IsConsolidation)
            {
                results = DalriliaDb.GetAllConsolidationPeriodSumOfDataType(
                    QueryBudgetData.ParentNodeIds.ToArray(),
                    CurrencyNodeId,
                    QueryBudgetData.BankNodeIdToSum,
                    QueryBudgetData.Sign,
                    BudgetNodeId,
                    QueryBudgetData.BudgetDataToSum.ToArray()
                    );
            }
            else
            {
                string childIds = null;
                // When extraordinary taxes are excluded, the ids of every ExtraOrdinaryTaxRecord
                // under the first ExtraOrdinaryTaxSection are joined with commas; records 12, 15
                // and 20 give "12,15,20". If there is no such section, or its NodeId is 0 or
                // below, childIds stays null.
                if (this.QueryBudgetData.NodeType == Common.NodeType.QueryExtraOrdinaryTaxesGroup && Forecast.Settings.ExcludeExtraOrdinaryTaxCalculation)
                {
                    var extraOridinarySection = Forecast.Sections.Where(x => x.NodeType == NodeType.ExtraOrdinaryTaxSection)
                        .FirstOrDefault();
                        
                    if (extraOridinarySection != null)
                    {
                        if (extraOridinarySection.NodeId > 0)
                        {
                            var recordIDlist = GetChildRecordIDs(extraOridinarySection);
                            foreach (var item in recordIDlist)
                            {
                                if (childIds == null)
                                {
                                    childIds = item;
                                }
                                else
                                {
                                    childIds = childIds + "," + item;
                                }
                            }
                        }
                    }
                }
                results = DalriliaDb.GetAllPeriodSumOfDataType(
                    QueryBudgetData.ParentNodeIds.ToArray(),
                    CurrencyNodeId,
                    QueryBudgetData.BankNodeIdToSum,
                    QueryBudgetData.Sign,
                    BudgetNodeId,
                    childIds,
                    QueryBudgetData.BudgetDataToSum.ToArray()
                    );
            }

            // A missing result set yields an empty array rather than null.
            if (results == null)
            {
                return new decimal[] { };
            }

            resultVL = new decimal[results.Length];
            for (int i = 0; i < results.Length; i++)
            {
                // Both DBNull and null cells become 0; other cells go through Convert.ToDecimal.
                if (results[i] is DBNull)
                {
                    resultVL[i] = 0.0M;
                }
                else
                {
                    resultVL[i] = Convert.ToDecimal(results[i] ?? Decimal.Zero);
                }
            }

            return resultVL;
        }

        /// <summary>
        /// Depth-first walk: ExtraOrdinaryTaxRecord children are collected as id strings and not
        /// descended into, and every other child is searched recursively. The ids therefore come
        /// out in tree order.
        /// </summary>
        private List<string> GetChildRecordIDs(Node extraOrdinarySection)
        {
            var result = new List<string>();

            foreach (var childSection in extraOrdinarySection.Children)
            {
                if (childSection.NodeType == NodeType.ExtraOrdinaryTaxRecord)
                {
                    result.Add(childSection.NodeId.ToString());
                }
                else
                {
                    var childRecordIDs = GetChildRecordIDs(childSection);
                    foreach (var item in childRecordIDs)
                    {
                        result.Add(item);
                    }
                }
            }

            return result;
        }

        private QueryBudgetData QueryBudgetData { get { return (QueryBudgetData)BudgetData; } }
        
        public override decimal GetBalance(int index)
        {
            if (! this.QueryBudgetData.SumOpening)
            {
                decimal opening = this[-1];
            }

            // Applies the same period-to-slot shift as GetValue.
            index++;

            var key = new System.Tuple<Int32?, NodeType, Int32?, Int32?>(RecordNodeId, BudgetDataType, BudgetNodeId, CurrencyNodeId);

            // Reading a value fills the cache for this key; the main bank account balance is read
            // directly, otherwise if the key is still missing afterwards, the balance is reported as 0.
            if (!Forecast.CalculatedResultValueListCache.ContainsKey(key))
            {
                var tvalue = this[1];
            }
            
            decimal sum = 0;
            decimal[] values;
            if (this.Record is MainBankAccountRecord && BudgetDataType == Common.NodeType.MainBankAccountBalanceb)
            {
                values = ValueFactory(key);
            }
            else if (!Forecast.CalculatedResultValueListCache.ContainsKey(key))
            {
                return 0;
            }
            else
            {
                values = Forecast.CalculatedResultValueListCache[key];
            }

            // Sums slots from StartIndex + 1 up to the shifted index. For example, GetBalance(2)
            // without SumOpening sums slots 1 to 3 (periods 0 to 2) and then adds Opening. With
            // SumOpening the loop starts at slot 0, so the queried opening is already in the sum
            // and Opening is not added. Slots past the end of the array count as 0.
            for (int i = StartIndex + 1; i <= index; i++)
            {
                decimal monthlyvalue = 0.0M;
                try
                {
                    monthlyvalue = values[i];
                }
                catch (Exception ex)
                {
                }
                
                sum += this.QueryBudgetData.Multiplier * monthlyvalue;
            }

            return (QueryBudgetData.SumOpening ? 0 : Opening) + sum;
        }
    }
}
