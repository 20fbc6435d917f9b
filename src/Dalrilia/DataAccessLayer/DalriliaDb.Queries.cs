using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Dalrilia.Common;
using Npgsql;
using NpgsqlTypes;

namespace Dalrilia.DataAccessLayer
{
    // Queries for reports, aggregates, consolidations, imports and the accounting integrations.
    public static partial class DalriliaDb
    {
        private static NpgsqlParameter IntArray(string name, IEnumerable<int?> values)
        {
            return new NpgsqlParameter(name, NpgsqlDbType.Array | NpgsqlDbType.Integer) {
                Value = (values ?? Enumerable.Empty<int?>()).Where(v => v.HasValue).Select(v => v.Value).Distinct().ToArray() };
        }

        private static NpgsqlParameter Int(string name, int? value)
        {
            return new NpgsqlParameter(name, NpgsqlDbType.Integer) { Value = (object)value ?? DBNull.Value };
        }

        #region sums of result cells

        // Gross receipts and payments (GROSS_CASH) of a record that sums the records' grouped ones
        // (GROUPED_CASH: the trade debtors and creditors) hold those again: sums leave them out.
        private static readonly int?[] GROSS_CASH = { (int)NodeType.GrossReceipts, (int)NodeType.GrossPayments },
            GROUPED_CASH = { (int)NodeType.TotalGrossReceiptsGrouped, (int)NodeType.TotalGrossPaymentsGrouped };

        private const string NOT_GROUPED_CASH = " AND NOT (bd.\"NodeType\" = ANY(@gross) AND EXISTS (SELECT 1 FROM \"Node\" g"
            + " WHERE g.\"ParentNodeId\" = bd.\"ParentNodeId\" AND g.\"NodeType\" = ANY(@grouped)))";

        // Cells of the results (BudgetResult rows) below the parent nodes whose budget data (the
        // result's parent node) has one of the types; rec is the record a result belongs to. Input
        // data of one of the types (units, prices: value lists without results, so in no currency
        // or budget) adds its own cells.
        private const string RESULT_CELLS =
            "WITH RECURSIVE sub AS ("
            + " SELECT n.\"Id\", \"RecordOf\"(n.\"Id\") AS rec FROM \"Node\" n WHERE n.\"Id\" = ANY(@parents)"
            + " UNION SELECT c.\"Id\", COALESCE((SELECT r.\"NodeId\" FROM \"Record\" r WHERE r.\"NodeId\" = c.\"Id\"), sub.rec)"
            + " FROM \"Node\" c JOIN sub ON c.\"ParentNodeId\" = sub.\"Id\"),"
            + " results AS ((SELECT DISTINCT ON (sub.\"Id\") sub.\"Id\", sub.rec FROM sub"
            + " JOIN \"BudgetResult\" br ON br.\"NodeId\" = sub.\"Id\""
            + " JOIN \"Node\" rn ON rn.\"Id\" = sub.\"Id\""
            + " JOIN \"Node\" bd ON bd.\"Id\" = rn.\"ParentNodeId\" AND bd.\"NodeType\" = ANY(@types)"
            + " WHERE (@currency::integer IS NULL OR br.\"CurrencyNodeId\" = @currency::integer)"
            + " AND (@budget::integer IS NULL OR br.\"BudgetNodeId\" = @budget::integer)"
            + " AND (@bank::integer IS NULL OR sub.rec IN (SELECT r.\"NodeId\" FROM \"Record\" r WHERE r.\"BankNodeId\" = @bank::integer))"
            + " AND (sub.rec IS NULL OR NOT sub.rec = ANY(@excluded))" + NOT_GROUPED_CASH + ")"
            + " UNION SELECT sub.\"Id\", sub.rec FROM sub JOIN \"Node\" dn ON dn.\"Id\" = sub.\"Id\" AND dn.\"NodeType\" = ANY(@types)"
            + " WHERE NOT EXISTS (SELECT 1 FROM \"Node\" c JOIN \"BudgetResult\" br ON br.\"NodeId\" = c.\"Id\" WHERE c.\"ParentNodeId\" = sub.\"Id\")"
            + " AND (@bank::integer IS NULL OR sub.rec IN (SELECT r.\"NodeId\" FROM \"Record\" r WHERE r.\"BankNodeId\" = @bank::integer))"
            + " AND (sub.rec IS NULL OR NOT sub.rec = ANY(@excluded)))"
            + " SELECT v.\"Index\", ROUND(SUM(v.\"Value\"), 10) FROM results JOIN \"NodeValue\" v ON v.\"NodeId\" = results.\"Id\""
            + " WHERE v.\"Index\" >= @from AND v.\"Index\" <= @to"
            + " AND (@sign::integer IS NULL OR (@sign::integer > 0 AND v.\"Value\" > 0) OR (@sign::integer < 0 AND v.\"Value\" < 0) OR @sign::integer = 0)"
            + " GROUP BY v.\"Index\"";

        // The same over the consolidated store (ConsolidatedResult; null ids are stored as 0).
        private const string CONSOLIDATED_CELLS =
            "SELECT c.\"Index\", ROUND(SUM(c.\"Value\"), 10) FROM \"ConsolidatedResult\" c"
            + " WHERE c.\"RecordNodeId\" IN (SELECT s.\"Id\" FROM unnest(@parents) p, LATERAL \"NodeSubtree\"(p) s)"
            + " AND c.\"BudgetDataType\" = ANY(@types)"
            + " AND (@currency::integer IS NULL OR c.\"CurrencyNodeId\" = @currency::integer)"
            + " AND (@budget::integer IS NULL OR c.\"BudgetNodeId\" = @budget::integer)"
            + " AND (@bank::integer IS NULL OR c.\"RecordNodeId\" IN (SELECT r.\"NodeId\" FROM \"Record\" r WHERE r.\"BankNodeId\" = @bank::integer))"
            + " AND NOT c.\"RecordNodeId\" = ANY(@excluded)"
            + " AND NOT (c.\"BudgetDataType\" = ANY(@gross) AND EXISTS (SELECT 1 FROM \"Node\" g"
            + " WHERE g.\"ParentNodeId\" = c.\"RecordNodeId\" AND g.\"NodeType\" = ANY(@grouped)))"
            + " AND c.\"Index\" >= @from AND c.\"Index\" <= @to"
            + " AND (@sign::integer IS NULL OR (@sign::integer > 0 AND c.\"Value\" > 0) OR (@sign::integer < 0 AND c.\"Value\" < 0) OR @sign::integer = 0)"
            + " GROUP BY c.\"Index\"";

        private static Dictionary<int, decimal> SumCells(bool consolidated, IEnumerable<int?> parentNodeIds, int? currencyNodeId,
            int? bankNodeId, int? sign, int? budgetNodeId, IEnumerable<int?> excludedRecordIds, IEnumerable<NodeType> types, int from, int to)
        {
            var sums = new Dictionary<int, decimal>();
            using (var connection = Open())
            using (var command = new NpgsqlCommand(consolidated ? CONSOLIDATED_CELLS : RESULT_CELLS, connection))
            {
                var p = command.Parameters;
                p.Add(IntArray("parents", parentNodeIds));
                p.Add(IntArray("types", (types ?? Enumerable.Empty<NodeType>()).Select(t => (int?)(int)t)));
                p.Add(Int("currency", currencyNodeId));
                p.Add(Int("budget", budgetNodeId));
                p.Add(Int("bank", bankNodeId));
                p.Add(Int("sign", sign));
                p.Add(IntArray("excluded", excludedRecordIds));
                p.Add(IntArray("gross", GROSS_CASH));
                p.Add(IntArray("grouped", GROUPED_CASH));
                p.Add(Int("from", from));
                p.Add(Int("to", to));
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        sums[reader.GetInt32(0)] = reader.IsDBNull(1) ? 0m : reader.GetDecimal(1);
            }
            return sums;
        }

        /// <summary>
        /// Sum of one period of the results of type dataType below nodeIds, in a currency and
        /// budget (null: any); bankNodeId: only records of that bank; sign +1/-1: only positive or
        /// negative cells. isConsolidation: the consolidated store.
        /// </summary>
        public static decimal GetSumOfDataType(bool isConsolidation, int index, int?[] nodeIds, int? currencyNodeId, int? bankNodeId,
            int? sign, int? budgetNodeId, NodeType dataType)
        {
            decimal sum;
            return SumCells(isConsolidation, nodeIds, currencyNodeId, bankNodeId, sign, budgetNodeId, null, new[] { dataType }, index, index)
                .TryGetValue(index, out sum) ? sum : 0m;
        }

        /// <summary>
        /// All period sums (see GetSumOfDataType): [0] the opening (index -1), [i + 1] period i,
        /// as many as the forecast of the first parent has periods (more if more are stored).
        /// excludedRecordIds: comma-separated record ids left out, or null.
        /// </summary>
        public static object[] GetAllPeriodSumOfDataType(int?[] parentNodeIds, int? currencyNodeId, int? bankNodeId, int? sign,
            int? budgetNodeId, string excludedRecordIds, NodeType[] budgetDataTypes)
        {
            var excluded = (excludedRecordIds ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => { int id; return int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id) ? (int?)id : null; });
            return PeriodArray(parentNodeIds,
                SumCells(false, parentNodeIds, currencyNodeId, bankNodeId, sign, budgetNodeId, excluded, budgetDataTypes, -1, int.MaxValue));
        }

        /// <summary>GetAllPeriodSumOfDataType over the consolidated store.</summary>
        public static object[] GetAllConsolidationPeriodSumOfDataType(int?[] parentNodeIds, int? currencyNodeId, int? bankNodeId, int? sign,
            int? budgetNodeId, NodeType[] budgetDataTypes)
        {
            return PeriodArray(parentNodeIds,
                SumCells(true, parentNodeIds, currencyNodeId, bankNodeId, sign, budgetNodeId, null, budgetDataTypes, -1, int.MaxValue));
        }

        private static object[] PeriodArray(int?[] parentNodeIds, Dictionary<int, decimal> sums)
        {
            int periods = 0;
            int? first = parentNodeIds?.FirstOrDefault(id => id.HasValue);
            if (first != null)
            {
                DataTable forecast = Query("SELECT f.\"NumberOfYears\", f.\"PeriodFrequency\" FROM \"Forecast\" f WHERE f.\"NodeId\" = \"ForecastOf\"(@id)", first);
                if (forecast.Rows.Count > 0 && !(forecast.Rows[0][0] is DBNull) && !(forecast.Rows[0][1] is DBNull))
                {
                    Frequency frequency = Frequency.FromValue((int)forecast.Rows[0][1]);
                    if (frequency != null)
                        periods = Math.Max(0, (int)forecast.Rows[0][0] * frequency.FrequencyPerYear);
                }
            }
            if (sums.Count > 0)
                periods = Math.Max(periods, sums.Keys.Max() + 1);
            var result = new object[periods + 1];
            for (int i = 0; i < result.Length; i++)
            {
                decimal sum;
                result[i] = sums.TryGetValue(i - 1, out sum) ? sum : 0m;
            }
            return result;
        }

        #endregion

        #region consolidated store

        /// <summary>One cell of the consolidated store; 0 when not stored.</summary>
        public static decimal GetConsolidatedResult(int? recordNodeId, int? currencyNodeId, int? budgetNodeId, NodeType budgetDataType, int index)
        {
            object value = Scalar("SELECT \"Value\" FROM \"ConsolidatedResult\" WHERE \"RecordNodeId\" = @r AND \"CurrencyNodeId\" = @c"
                + " AND \"BudgetNodeId\" = @b AND \"BudgetDataType\" = @t AND \"Index\" = @i",
                recordNodeId ?? 0, currencyNodeId ?? 0, budgetNodeId ?? 0, (int)budgetDataType, index);
            return value == null ? 0m : (decimal)value;
        }

        /// <summary>Stores one cell of the consolidated store.</summary>
        public static void SetConsolidatedResult(int? recordNodeId, int? currencyNodeId, int? budgetNodeId, NodeType budgetDataType, int index, decimal value)
        {
            Execute("INSERT INTO \"ConsolidatedResult\" (\"RecordNodeId\", \"CurrencyNodeId\", \"BudgetNodeId\", \"BudgetDataType\", \"Index\", \"Value\")"
                + " VALUES (@r, @c, @b, @t, @i, @v) ON CONFLICT (\"RecordNodeId\", \"CurrencyNodeId\", \"BudgetNodeId\", \"BudgetDataType\", \"Index\")"
                + " DO UPDATE SET \"Value\" = EXCLUDED.\"Value\"",
                recordNodeId ?? 0, currencyNodeId ?? 0, budgetNodeId ?? 0, (int)budgetDataType, index, value);
        }

        #endregion

        #region consolidations

        /// <summary>The forecasts consolidated into a forecast, directly or through other consolidations: ForecastNodeId.</summary>
        public static DataView GetAllDecendantForecastNodeIds(int? forecastNodeId)
        {
            return new DataView(Query(
                "WITH RECURSIVE d AS ("
                + " SELECT fc.\"TargetNodeId\" AS fid FROM \"NodeSubtree\"(@f) s JOIN \"ForecastConversion\" fc ON fc.\"NodeId\" = s.\"Id\""
                + " WHERE fc.\"IsSelected\" AND fc.\"TargetNodeId\" IS NOT NULL AND fc.\"TargetNodeId\" <> @f"
                + " UNION SELECT fc.\"TargetNodeId\" FROM d CROSS JOIN LATERAL \"NodeSubtree\"(d.fid) s"
                + " JOIN \"ForecastConversion\" fc ON fc.\"NodeId\" = s.\"Id\" WHERE fc.\"IsSelected\" AND fc.\"TargetNodeId\" IS NOT NULL)"
                + " SELECT d.fid AS \"ForecastNodeId\" FROM d JOIN \"Node\" n ON n.\"Id\" = d.fid WHERE d.fid <> @f ORDER BY 1", forecastNodeId));
        }

        /// <summary>
        /// The result below a record whose budget data has type budgetDataType, whose budget node
        /// has type budgetType and whose currency node has Tla (Custom1) currencyTla; null if none.
        /// </summary>
        public static int? GetResultNodeIdByBudgetDataTypeAndCurrencyNodeId(int? recordNodeId, NodeType budgetType, NodeType budgetDataType, string currencyTla)
        {
            object id = Scalar("SELECT br.\"NodeId\" FROM \"NodeSubtree\"(@r) s JOIN \"BudgetResult\" br ON br.\"NodeId\" = s.\"Id\""
                + " JOIN \"Node\" rn ON rn.\"Id\" = br.\"NodeId\" JOIN \"Node\" bd ON bd.\"Id\" = rn.\"ParentNodeId\" AND bd.\"NodeType\" = @dt"
                + " JOIN \"Node\" b ON b.\"Id\" = br.\"BudgetNodeId\" AND b.\"NodeType\" = @bt"
                + " JOIN \"Node\" c ON c.\"Id\" = br.\"CurrencyNodeId\" AND c.\"Custom1\" = @tla ORDER BY br.\"NodeId\" LIMIT 1",
                recordNodeId, (int)budgetDataType, (int)budgetType, currencyTla);
            return id == null ? null : Convert.ToInt32(id, CultureInfo.InvariantCulture);
        }

        /// <summary>Columns of a view's (or table's) row for a node, in order; DBNull as null; empty when there is no row.</summary>
        public static object[] GetEntityProperty(int? nodeId, string viewName, string[] columns)
        {
            string view = ResolveTable(viewName);
            string key = HasColumn(view, "NodeId") ? "NodeId" : ResolveColumn(view, ID);
            DataTable rows = Query("SELECT " + string.Join(", ", columns.Select(c => Quote(ResolveColumn(view, c)))) + " FROM " + Quote(view)
                + " WHERE " + Quote(key) + " = @id LIMIT 1", nodeId);
            if (rows.Rows.Count == 0)
                return new object[0];
            return rows.Rows[0].ItemArray.Select(v => v is DBNull ? null : v).ToArray();
        }

        // The forecasts a consolidation takes with their trees (Schema.sql: ConsolidationSources, ForecastTreePaths).
        private const string SOURCE_TREES =
            " FROM \"ConsolidationSources\"(@c, @budget, @rolling) s CROSS JOIN LATERAL \"ForecastTreePaths\"(s.\"ForecastNodeId\") t";

        private static DataView ConsolidationQuery(string sql, int? consolidationNodeId)
        {
            return new DataView(Query(sql, consolidationNodeId, (int)NodeType.ForecastBudget, (int)NodeType.RollingBudget));
        }

        /// <summary>The nodes of the forecasts a consolidation takes: NodePathByName, ForecastNodeId, NodeType, Id.</summary>
        public static DataView GetForecastTreeByName(int? consolidationNodeId)
        {
            return ConsolidationQuery("SELECT t.\"NodePathByName\", s.\"ForecastNodeId\", t.\"NodeType\", t.\"Id\"" + SOURCE_TREES
                + " ORDER BY s.\"OrderIndex\", t.\"Depth\", t.\"OrderIndex\", t.\"Id\"", consolidationNodeId);
        }

        /// <summary>As GetForecastTreeByName with NodePathByGLCode (records' paths end in ¶ and their IntegrationGlCodeId).</summary>
        public static DataView GetForecastTreeByGLCode(int? consolidationNodeId)
        {
            return ConsolidationQuery("SELECT t.\"NodePathByGLCode\", s.\"ForecastNodeId\", t.\"NodeType\", t.\"Id\"" + SOURCE_TREES
                + " ORDER BY s.\"OrderIndex\", t.\"Depth\", t.\"OrderIndex\", t.\"Id\"", consolidationNodeId);
        }

        /// <summary>
        /// The union of the trees of the forecasts a consolidation takes, parents first
        /// (consolidationType 0: Name, NodePathByName, NodeType; 1: Name, NodePathByGLCode,
        /// IntegrationGlCodeId, RecordCode01-03, NodeType).
        /// </summary>
        public static DataView GetConsolidationTree(int? consolidationNodeId, int consolidationType)
        {
            if (consolidationType == (int)ConsolidationType.GLCode)
                return ConsolidationQuery("SELECT t.\"Name\", t.\"NodePathByGLCode\", t.\"IntegrationGlCodeId\", MIN(t.\"RecordCode01\") AS \"RecordCode01\","
                    + " MIN(t.\"RecordCode02\") AS \"RecordCode02\", MIN(t.\"RecordCode03\") AS \"RecordCode03\", t.\"NodeType\"" + SOURCE_TREES
                    + " GROUP BY t.\"Name\", t.\"NodePathByGLCode\", t.\"IntegrationGlCodeId\", t.\"NodeType\""
                    + " ORDER BY MIN(t.\"Depth\"), MIN(s.\"OrderIndex\"), MIN(t.\"OrderIndex\"), t.\"NodePathByGLCode\"", consolidationNodeId);
            return ConsolidationQuery("SELECT t.\"Name\", t.\"NodePathByName\", t.\"NodeType\"" + SOURCE_TREES
                + " GROUP BY t.\"Name\", t.\"NodePathByName\", t.\"NodeType\""
                + " ORDER BY MIN(t.\"Depth\"), MIN(s.\"OrderIndex\"), MIN(t.\"OrderIndex\"), t.\"NodePathByName\"", consolidationNodeId);
        }

        /// <summary>
        /// Consolidates (Schema.sql: ConsolidateValues) and returns a row per record of the
        /// consolidation, budget data type and index: NodePathByName (queryOption 0) or
        /// NodePathByGLCode (1) of the consolidation's record, BudgetType, BudgetDataType,
        /// ConsolidationNodeId, CurrencyNodeId, RecordNodeId, Index, Value. The sums are worked out
        /// and stored afresh on every call, forced or not.
        /// </summary>
        public static DataView GetConsolidatedValues(int? consolidationNodeId, bool forceCalculation, int queryOption)
        {
            return new DataView(Query("SELECT v.\"NodePath\" AS " + (queryOption == 1 ? "\"NodePathByGLCode\"" : "\"NodePathByName\"")
                + ", v.\"BudgetType\", v.\"BudgetDataType\", v.\"ConsolidationNodeId\", v.\"CurrencyNodeId\", v.\"RecordNodeId\", v.\"Index\", v.\"Value\""
                + " FROM \"ConsolidateValues\"(@c, @glcode, @budget, @rolling, @own) v",
                consolidationNodeId, queryOption == 1, (int)NodeType.ForecastBudget, (int)NodeType.RollingBudget, (int)NodeType.Goodwill));
        }

        #endregion

        #region reports, actuals, lookups

        /// <summary>
        /// What a report shows: the forecast's sections of these types with their records, each
        /// record by the first of Types it has (Each: every one it has; no Types: every record, at 0)
        /// times its sign in Signs (credits and costs are stored negative, some costs positive),
        /// as sums per column or (Balance) balances; Lines sum the sections by Factors (one run per
        /// line); Detail false gives the lines only. The rows of Next follow, over the same columns.
        /// The section Hosts gives a type (Hosts[i] for Types[i]) shows the records of the sections
        /// not in Sections with their values of that type (the depreciation section holds none of
        /// its own: the fixed assets' depreciation is shown under it).
        /// </summary>
        private sealed class ReportLayout
        {
            public NodeType[] Sections, Types, Hosts = new NodeType[0];
            public bool Balance, Detail = true, Each;
            public ReportLayout Next;
            public string[] Lines = new string[0];
            public decimal[] Factors = new decimal[0], Signs = new decimal[0];
        }

        private static readonly NodeType[] PNL_SECTIONS = { NodeType.SalesSection, NodeType.CostsSection, NodeType.OverheadsSection,
            NodeType.DepreciationSection, NodeType.OtherIncomeSection, NodeType.ExtraOrdinarySection, NodeType.LoansSection };

        private static readonly NodeType[] INTEREST = { NodeType.TotalBankInterestReceived, NodeType.TotalBankOverdraftInterest,
            NodeType.Interest, NodeType.FinanceInterest };

        // Every line the profit and loss record's net profit sums, as held; one of another section shows under its kind's section:
        // interest under the loans (the factoring section is one), the gain on sale beside the depreciation, provisions under the
        // overheads, others (stock used) under the costs.
        private static readonly ReportLayout PROFIT_AND_LOSS = new ReportLayout
        {
            Sections = PNL_SECTIONS, Types = Model.NetProfitBeforeTax.NodeTypes, Each = true,
            Hosts = Model.NetProfitBeforeTax.NodeTypes.Select(t => INTEREST.Contains(t) ? NodeType.LoansSection : t == NodeType.Depreciation
                || t == NodeType.GainLossOnSale ? NodeType.DepreciationSection : t == NodeType.NewProvisioning ? NodeType.OverheadsSection : NodeType.CostsSection).ToArray(),
            Lines = new[] { "Gross Profit", "Net Profit" },
            Factors = new[] { 1m, 1, 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 1 },
        };

        private static readonly ReportLayout PROFIT_AND_LOSS_BY_DEPARTMENT = new ReportLayout
        {
            Sections = PNL_SECTIONS.Concat(new[] { NodeType.Department }).ToArray(), Types = PROFIT_AND_LOSS.Types,
            Hosts = PROFIT_AND_LOSS.Hosts, Each = true, Lines = PROFIT_AND_LOSS.Lines,
            Factors = new[] { 1m, 1, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 1, 1 },
        };

        private static readonly ReportLayout PROFIT_AND_LOSS_SUMMARY = new ReportLayout
        {
            Sections = PNL_SECTIONS, Hosts = PROFIT_AND_LOSS.Hosts, Types = PROFIT_AND_LOSS.Types, Each = true, Detail = false,
            Lines = new[] { "Revenue", "Cogs", "Gross Profit", "Expenses", "Depreciation", "EBITDA", "Interest Expense", "Net Profit" },
            Factors = new[] { 1m, 0, 0, 0, 0, 0, 0,  0, 1, 0, 0, 0, 0, 0,  1, 1, 0, 0, 0, 0, 0,  0, 0, 1, 1, 0, 0, 0,
                0, 0, 0, 1, 0, 0, 0,  1, 1, 1, 0, 1, 0, 0,  0, 0, 0, 0, 0, 0, 1,  1, 1, 1, 1, 1, 1, 1 },
        };

        private static readonly NodeType[] BS_SECTIONS = { NodeType.FixedAssetsSection, NodeType.BankAccountsSection,
            NodeType.OtherAssetsLiabilitiesSection, NodeType.LoansSection, NodeType.CapitalAccountsSection, NodeType.ForecastRecordsSection,
            NodeType.FactoringSection, NodeType.JournalSection, NodeType.CostsSection, NodeType.SalesSection };

        // Every balance a record holds (a fixed asset's own creditors and debtors beside its value); capital and retained
        // earnings, held positive, are turned to credits as the loans, creditors and reserves are held, so the sections add up to 0.
        private static readonly ReportLayout BALANCE_SHEET = new ReportLayout
        {
            Sections = BS_SECTIONS, Balance = true, Each = true,
            Types = new[] { NodeType.NetAsset, NodeType.BankBalance, NodeType.AssetLiability, NodeType.LoanBalance, NodeType.TradeDebtors,
                NodeType.TradeCreditors, NodeType.TotalActualCapitalBalance, NodeType.TotalActualRetainedEarnings, NodeType.StockOnHand,
                NodeType.OtherDebtorsCreditors, NodeType.NetProvisioning, NodeType.NetProvisioningTax, NodeType.NetDividendAccrual, NodeType.CapitalReserves,
                NodeType.AccruedPrepaidCosts, NodeType.AccruedPrepaidIncome, NodeType.TradeDebtorsSeparateInvoice },
            Signs = new[] { 1m, 1, 1, 1, 1, 1, -1, -1 },
            Lines = new[] { "Net Bank" },
            Factors = new[] { 0m, 1, 0, 0, 0, 0, 0, 0, 0, 0 },
        };

        // The days the charts plot (DebtorDaysChartReport, WorkingCapitalDaysChartReport): each period's sales, and at its end the trade
        // debtors, and the working capital (trade debtors and stock on hand, less the trade creditors, held negative).
        private static readonly ReportLayout SALES = new ReportLayout
        {
            Sections = new[] { NodeType.SalesSection }, Types = new[] { NodeType.NetSales }, Detail = false, Lines = new[] { "Sales" }, Factors = new[] { 1m },
        };

        private static readonly ReportLayout DEBTORS = new ReportLayout
        {
            Sections = BS_SECTIONS, Types = new[] { NodeType.TradeDebtors, NodeType.TradeDebtorsSeparateInvoice }, Balance = true, Detail = false, Lines = new[] { "DEBTOR DAYS" },
            Factors = BS_SECTIONS.Select(s => 1m).ToArray(),
        };

        private static readonly ReportLayout WORKING_CAPITAL = new ReportLayout
        {
            Sections = BS_SECTIONS, Types = new[] { NodeType.TradeDebtors, NodeType.TradeDebtorsSeparateInvoice, NodeType.StockOnHand, NodeType.TradeCreditors }, Balance = true, Each = true,
            Detail = false, Lines = new[] { "WORKING CAPITAL DAYS" }, Factors = DEBTORS.Factors,
        };

        private static readonly ReportLayout CLOSING_BANK = new ReportLayout
        {
            Sections = new[] { NodeType.BankAccountsSection }, Types = new[] { NodeType.BankBalance }, Balance = true, Detail = false,
            Lines = new[] { "Closing Bank" }, Factors = new[] { 1m },
        };

        // A record's receipts and its payments, as the bank sums them (TotalReceipts).
        private static readonly NodeType[] CASH_FLOW_TYPES = { NodeType.GrossReceiptsGrouped, NodeType.GrossPaymentsGrouped,
            NodeType.OpeningReceipts, NodeType.OpeningPayments, NodeType.GrossReceipts, NodeType.GrossPayments, NodeType.TotalSalesTaxNetReceiptsPayments, NodeType.TaxPaid, NodeType.DividendPaid,
            NodeType.NetWages, NodeType.TotalPAYEPayments, NodeType.CapitalReceiptsPayments };

        private static readonly ReportLayout CASH_FLOW = new ReportLayout
        {
            Sections = PNL_SECTIONS.Concat(new[] { NodeType.FixedAssetsSection, NodeType.OtherAssetsLiabilitiesSection,
                NodeType.CapitalAccountsSection, NodeType.FactoringSection, NodeType.ForecastRecordsSection }).ToArray(),
            Types = CASH_FLOW_TYPES, Each = true, Next = CLOSING_BANK,
            Lines = new[] { "Net Cash Flow" },
            Factors = new[] { 1m, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 },
        };

        private static readonly ReportLayout DAILY_CASH_FLOW = new ReportLayout
        {
            Sections = CASH_FLOW.Sections, Types = new[] { NodeType.DailyCashFlowReceipts, NodeType.DailyCashFlowPayments }, Each = true,
            Lines = CASH_FLOW.Lines, Factors = CASH_FLOW.Factors,
            Next = new ReportLayout { Sections = CLOSING_BANK.Sections, Types = new[] { NodeType.DailyCashFlowBankBalance }, Balance = true,
                Detail = false, Lines = CLOSING_BANK.Lines, Factors = CLOSING_BANK.Factors },
        };

        private static readonly ReportLayout BANK_AND_MOVEMENT = new ReportLayout
        {
            Sections = CASH_FLOW.Sections, Types = CASH_FLOW_TYPES, Each = true, Next = CLOSING_BANK, Detail = false,
            Lines = CASH_FLOW.Lines, Factors = CASH_FLOW.Factors,
        };

        private static ReportLayout Layout(NodeType[] sections, NodeType[] types, bool balance = false)
        {
            return new ReportLayout { Sections = sections, Types = types, Balance = balance };
        }

        private static ReportLayout LayoutOf(NodeType reportType)
        {
            switch (reportType)
            {
                case NodeType.ProfitAndLossByDepartment: case NodeType.VarianceProfitAndLossByDepartment:
                    return PROFIT_AND_LOSS_BY_DEPARTMENT;
                case NodeType.ProfitAndLoss: case NodeType.ProfitAndLossByTracking:
                case NodeType.ProfitAndLossReport: case NodeType.VarianceProfitAndLoss:
                case NodeType.EliminationPnLSchedule: case NodeType.AssociateInterestSchedule: case NodeType.MinorityInterestSchedule:
                    return PROFIT_AND_LOSS;
                case NodeType.CustomReportPnl: case NodeType.StatisticsAndRatios:
                    return PROFIT_AND_LOSS_SUMMARY;
                case NodeType.BalanceSheet: case NodeType.TrialBalanceReport: case NodeType.VarianceBalanceSheet:
                case NodeType.EliminationBalanceSheetSchedule:
                    return BALANCE_SHEET;
                case NodeType.SalesTaxSchedule:
                    return Layout(new[] { NodeType.ForecastRecordsSection }, new[] { NodeType.TotalSalesTaxNetReceiptsPayments });
                case NodeType.EmployeeSchedule: case NodeType.EmployeeSchedule_V1:
                    return Layout(PNL_SECTIONS, new[] { NodeType.GrossWages });
                case NodeType.LoansReceivedSchedule: case NodeType.LoansMadeSchedule:
                    return Layout(new[] { NodeType.LoansSection, NodeType.OtherAssetsLiabilitiesSection }, new[] { NodeType.LoanBalance }, true);
                case NodeType.FixedAssetSchedule:
                    return Layout(new[] { NodeType.FixedAssetsSection }, new[] { NodeType.NetAsset }, true);
                case NodeType.ExchangeMovementsSchedule:
                    return Layout(new[] { NodeType.BankAccountsSection }, new[] { NodeType.ExchangeMovement });
                case NodeType.AssumptionsReport:
                    return Layout(new[] { NodeType.AssumptionsSection }, new NodeType[0]);
                case NodeType.ClosingBankAndMovement:
                    return BANK_AND_MOVEMENT;
                case NodeType.DailyCashFlow:
                    return DAILY_CASH_FLOW;
                default:
                    return CASH_FLOW;
            }
        }

        /// <summary>
        /// The grid of a report for the first budget (variance reports: per row the selected
        /// column range of each budget and their difference, in columns "#", "# Budget", "# Variance").
        /// Columns RowNum, ParentRowNum, NodeType, Name, then one per column index at the frequency
        /// ("-1" the opening, balance reports only), or only the index asked for.
        /// </summary>
        public static DataView GetReportDataView(NodeType reportType, Frequency frequency, int? index, int? bankNodeId,
            string recordCode02, string recordCode03, int?[] budgetNodeIds)
        {
            ReportLayout layout = LayoutOf(reportType);
            DataTable forecast = Query("SELECT f.\"NodeId\", f.\"NumberOfYears\", f.\"PeriodFrequency\", f.\"ForecastStartDate\", f.\"FirstDCPeriodIndex\""
                + " FROM \"Forecast\" f WHERE f.\"NodeId\" = \"ForecastOf\"(@b)", budgetNodeIds[0]);
            DataRow row = forecast.Rows[0];
            // The forecast's local currency: the default item of its currency collection.
            object localCurrency = Scalar("SELECT x.\"Id\" FROM (SELECT c.\"Id\", row_number() OVER (PARTITION BY cc.\"Id\" ORDER BY c.\"OrderIndex\", c.\"Id\") - 1 AS i,"
                + " COALESCE(e.\"DefaultIndex\", 0) AS d FROM \"Node\" cc LEFT JOIN \"EntityCollection\" e ON e.\"Id\" = cc.\"Id\" JOIN \"Node\" c ON c.\"ParentNodeId\" = cc.\"Id\""
                + " WHERE cc.\"NodeType\" = @type AND \"ForecastOf\"(cc.\"Id\") = @f) x ORDER BY x.i = x.d DESC, x.i LIMIT 1", (int)NodeType.CurrencyCollection, row[0]);
            Frequency periodFrequency = Frequency.FromValue((int)row[2]);
            int per = Math.Max(1, periodFrequency.FrequencyPerYear / frequency.FrequencyPerYear);
            int columns = (int)row[1] * periodFrequency.FrequencyPerYear / per;
            if (frequency.Value == Frequency.Daily.Value)
            {
                // The daily cash flow's days: three months from the first daily period (Forecast.NumberOfPeriodsInDays).
                DateTime start = (row[3] as DateTime? ?? DateTime.Today).AddMonths((row[4] as int? ?? 0) * 12 / periodFrequency.FrequencyPerYear);
                columns = (start.AddMonths(3) - start).Days;
            }
            int first = index ?? (layout.Balance ? -1 : 0), last = index ?? columns - 1;
            bool variance = budgetNodeIds.Length > 1;

            var table = new DataTable();
            table.Columns.Add("RowNum", typeof(int));
            table.Columns.Add("ParentRowNum", typeof(int));
            table.Columns.Add("NodeType", typeof(int));
            table.Columns.Add("Name", typeof(string));
            foreach (string name in variance ? new[] { "#", "# Budget", "# Variance" }
                : Enumerable.Range(first, last - first + 1).Select(c => c.ToString(CultureInfo.InvariantCulture)))
                table.Columns.Add(name, typeof(decimal));
            Func<ReportLayout, int, DataTable> query = (part, b) => Query("SELECT * FROM \"ReportRows\"(@f, @b, @s, @t, @per, @first, @last, @balance, @bank, @c2, @c3, @detail, @lines, @factors, @signs, @each, @currency, @gross, @grouped, @hosts)",
                        row[0], budgetNodeIds[b], IntArray("s", part.Sections.Select(t => (int?)(int)t)), IntArray("t", part.Types.Select(t => (int?)(int)t)),
                        per, first, last, part.Balance, Int("bank", bankNodeId), recordCode02 ?? "", recordCode03 ?? "", part.Detail,
                        new NpgsqlParameter("lines", NpgsqlDbType.Array | NpgsqlDbType.Text) { Value = part.Lines },
                        new NpgsqlParameter("factors", NpgsqlDbType.Array | NpgsqlDbType.Numeric) { Value = part.Factors },
                        new NpgsqlParameter("signs", NpgsqlDbType.Array | NpgsqlDbType.Numeric) { Value = part.Signs }, part.Each, Int("currency", localCurrency as int?),
                        IntArray("gross", GROSS_CASH), IntArray("grouped", GROUPED_CASH),
                        new NpgsqlParameter("hosts", NpgsqlDbType.Array | NpgsqlDbType.Integer) { Value = part.Hosts.Select(t => (int)t).ToArray() });
            for (int b = 0; b < (variance ? 2 : 1); b++)
            {
                int offset = 0;
                for (ReportLayout part = layout; part != null; part = part.Next)
                {
                    DataTable cells = query(part, b);
                    foreach (DataRow cell in cells.Rows)
                    {
                        int rowNum = offset + Convert.ToInt32(cell["RowNum"]);
                        if (table.Rows.Count < rowNum)
                            table.Rows.Add(rowNum, cell["ParentRowNum"] is DBNull ? DBNull.Value : offset + Convert.ToInt32(cell["ParentRowNum"]),
                                cell["NodeType"], cell["Name"]);
                        DataRow target = table.Rows[rowNum - 1];
                        decimal value = (decimal)cell["Value"];
                        if (!variance)
                            target[Convert.ToInt32(cell["Column"]).ToString(CultureInfo.InvariantCulture)] = value;
                        else if (!part.Balance || Convert.ToInt32(cell["Column"]) == last)
                            target[b + 4] = (target[b + 4] is DBNull ? 0m : (decimal)target[b + 4]) + value;
                    }
                    offset = offset + cells.Rows.Cast<DataRow>().Select(c => Convert.ToInt32(c["RowNum"])).DefaultIfEmpty(0).Max();
                }
            }
            if (variance)
                foreach (DataRow r in table.Rows)
                    r[6] = (decimal)r[4] - (decimal)r[5];
            else if (reportType == NodeType.TrialBalanceReport)
            {
                // The balances at each period's end as days of the period's sales (0 without sales).
                decimal days = 365m * per / periodFrequency.FrequencyPerYear;
                Dictionary<int, decimal> sales = query(SALES, 0).Rows.Cast<DataRow>().ToDictionary(c => Convert.ToInt32(c["Column"]), c => (decimal)c["Value"]);
                foreach (ReportLayout part in new[] { DEBTORS, WORKING_CAPITAL })
                {
                    DataRow target = table.Rows.Add(table.Rows.Count + 1, DBNull.Value, DBNull.Value, part.Lines[0]);
                    foreach (DataRow cell in query(part, 0).Rows)
                    {
                        int column = Convert.ToInt32(cell["Column"]);
                        target[column.ToString(CultureInfo.InvariantCulture)] = sales[column] == 0 ? 0m : (decimal)cell["Value"] / sales[column] * days;
                    }
                }
            }
            return table.DefaultView;
        }

        /// <summary>
        /// Resets the cells from periodIndex on of the budget's results: the results of the
        /// records' own lines, with resetLowerHierarchy also those of the lines further down
        /// (under derivations, employees...). They are cleared, or with populatePlan refilled from
        /// the plan: the sibling result (same currency) of the forecast's budget, or of its
        /// original budget when the budget is the forecast's budget itself.
        /// </summary>
        public static void ResetActualsDataView(int periodIndex, int? budgetNodeId, bool resetLowerHierarchy, bool populatePlan)
        {
            if (budgetNodeId == null)
                return;
            var targets = new List<int>();
            using (var connection = Open())
            using (var tx = connection.BeginTransaction())
            {
                using (var command = Command(connection, tx,
                    "SELECT t.\"NodeId\" FROM \"BudgetResult\" t JOIN \"Node\" tn ON tn.\"Id\" = t.\"NodeId\" "
                    + "JOIN \"Node\" bd ON bd.\"Id\" = tn.\"ParentNodeId\" "
                    + "WHERE t.\"BudgetNodeId\" = @budget AND (@lower OR EXISTS "
                    + "(SELECT 1 FROM \"Record\" r WHERE r.\"NodeId\" = bd.\"ParentNodeId\"))", budgetNodeId, resetLowerHierarchy))
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        targets.Add(reader.GetInt32(0));
                using (var command = Command(connection, tx,
                    "DELETE FROM \"NodeValue\" WHERE \"NodeId\" = ANY(@targets) AND \"Index\" >= @from",
                    targets.ToArray(), periodIndex))
                    command.ExecuteNonQuery();
                if (populatePlan)
                    using (var command = Command(connection, tx,
                        "WITH plan AS (SELECT p.\"Id\" FROM \"Node\" b JOIN \"Node\" p ON p.\"ParentNodeId\" = b.\"ParentNodeId\" "
                        + "AND p.\"NodeType\" = CASE WHEN b.\"NodeType\" = @budgetType THEN @originalType ELSE @budgetType END "
                        + "WHERE b.\"Id\" = @budget ORDER BY p.\"Id\" DESC LIMIT 1) "
                        + "INSERT INTO \"NodeValue\" (\"NodeId\", \"Index\", \"Value\") "
                        + "SELECT DISTINCT ON (t.\"NodeId\", v.\"Index\") t.\"NodeId\", v.\"Index\", v.\"Value\" "
                        + "FROM \"BudgetResult\" t JOIN \"Node\" tn ON tn.\"Id\" = t.\"NodeId\" "
                        + "JOIN \"Node\" sn ON sn.\"ParentNodeId\" = tn.\"ParentNodeId\" "
                        + "JOIN \"BudgetResult\" s ON s.\"NodeId\" = sn.\"Id\" AND s.\"BudgetNodeId\" = (SELECT \"Id\" FROM plan) "
                        + "AND s.\"CurrencyNodeId\" IS NOT DISTINCT FROM t.\"CurrencyNodeId\" "
                        + "JOIN \"NodeValue\" v ON v.\"NodeId\" = s.\"NodeId\" AND v.\"Index\" >= @from "
                        + "WHERE t.\"NodeId\" = ANY(@targets) ORDER BY t.\"NodeId\", v.\"Index\", s.\"NodeId\"",
                        (int)NodeType.ForecastBudget, (int)NodeType.OriginalBudget, budgetNodeId, periodIndex, targets.ToArray()))
                        command.ExecuteNonQuery();
                tx.Commit();
            }
            foreach (int target in targets)
                ClearValueCache(target);
        }

        /// <summary>The distinct non-empty RecordCode02 of the forecast's records.</summary>
        public static IEnumerable<string> GetAllRecordCode02(int? forecastNodeId)
        {
            return RecordCodes("RecordCode02", forecastNodeId);
        }

        /// <summary>The distinct non-empty RecordCode03 of the forecast's records.</summary>
        public static IEnumerable<string> GetAllRecordCode03(int? forecastNodeId)
        {
            return RecordCodes("RecordCode03", forecastNodeId);
        }

        private static List<string> RecordCodes(string column, int? forecastNodeId)
        {
            return Query("SELECT DISTINCT r." + Quote(column) + " FROM \"NodeSubtree\"(@f) s JOIN \"Record\" r ON r.\"NodeId\" = s.\"Id\""
                + " WHERE btrim(COALESCE(r." + Quote(column) + ", '')) <> '' ORDER BY 1", forecastNodeId)
                .Rows.Cast<DataRow>().Select(r => (string)r[0]).ToList();
        }

        /// <summary>The forecasts (templates excepted): Name, NodeId; the user is not used to filter them.</summary>
        public static DataView GetForecastList(int? userNodeId)
        {
            return new DataView(Query("SELECT n.\"Name\", n.\"Id\" AS \"NodeId\" FROM \"Forecast\" f JOIN \"Node\" n ON n.\"Id\" = f.\"NodeId\""
                + " WHERE n.\"NodeType\" <> @template ORDER BY n.\"Name\", n.\"Id\"", (int)NodeType.ForecastTemplate));
        }

        private const string RECORDS_OF_FORECASTS =
            "WITH RECURSIVE t AS ("
            + " SELECT f.\"NodeId\" AS fid, f.\"NodeId\" AS id FROM \"Forecast\" f JOIN \"Node\" n ON n.\"Id\" = f.\"NodeId\" WHERE n.\"NodeType\" <> @template"
            + " UNION ALL SELECT t.fid, c.\"Id\" FROM \"Node\" c JOIN t ON c.\"ParentNodeId\" = t.id)"
            + " SELECT t.fid AS \"ForecastNodeId\", r.\"NodeId\" AS \"RecordNodeID\", n.\"Name\", n.\"NodeType\","
            + " r.\"RecordCode01\", r.\"RecordCode02\", r.\"RecordCode03\", r.\"FullGLCode\", r.\"AccumDepnGLCode\", r.\"PLDepnGLCode\""
            + " FROM t JOIN \"Record\" r ON r.\"NodeId\" = t.id JOIN \"Node\" n ON n.\"Id\" = r.\"NodeId\" ORDER BY 1, 2";

        /// <summary>All records of all forecasts with their codes: ForecastNodeId, RecordNodeID, Name, NodeType, RecordCode01-03, FullGLCode, AccumDepnGLCode, PLDepnGLCode.</summary>
        public static DataView GetAllRecordWithExternalCodes()
        {
            return new DataView(Query(RECORDS_OF_FORECASTS, (int)NodeType.ForecastTemplate));
        }

        /// <summary>As GetAllRecordWithExternalCodes.</summary>
        public static DataView GetAllRecordsForPronto()
        {
            return new DataView(Query(RECORDS_OF_FORECASTS, (int)NodeType.ForecastTemplate));
        }

        #endregion

        #region accounting integrations

        /// <summary>
        /// Table 0: the forecast's IntegrationMapping row (Id, ForecastNodeId), made when missing.
        /// Table 1: its GLAccountSectionMapping rows.
        /// </summary>
        public static DataSet GetIntegrationMapping(int forecastNodeId)
        {
            object id = Scalar("SELECT \"Id\" FROM \"IntegrationMapping\" WHERE \"ForecastNodeId\" = @f ORDER BY \"Id\" LIMIT 1", forecastNodeId)
                ?? Scalar("INSERT INTO \"IntegrationMapping\" (\"ForecastNodeId\") VALUES (@f) RETURNING \"Id\"", forecastNodeId);
            var set = new DataSet { Locale = CultureInfo.InvariantCulture };
            DataTable mapping = Query("SELECT \"Id\", \"ForecastNodeId\" FROM \"IntegrationMapping\" WHERE \"Id\" = @id", id);
            mapping.TableName = "IntegrationMapping";
            DataTable accounts = Query("SELECT \"IntegrationMappingId\", \"GLAccountCode\", \"GLAccountName\", \"GLAccountID\", \"Level\","
                + " \"ParentCode\", \"Postable\", COALESCE(\"ForecastSectionType\", -1) AS \"ForecastSectionType\""
                + " FROM \"GLAccountSectionMapping\" WHERE \"IntegrationMappingId\" = @id ORDER BY \"Id\"", id);
            accounts.TableName = "GLAccountSectionMapping";
            set.Tables.Add(mapping);
            set.Tables.Add(accounts);
            return set;
        }

        /// <summary>The saved segment values of a forecast node (segmentId 0: of every segment).</summary>
        public static DataTable LoadSegments(int? forecastNodeId, int segmentId)
        {
            return Query("SELECT \"Id\", COALESCE(\"SegmentValueId\", '') AS \"SegmentValueId\", COALESCE(\"SegmentID\", '') AS \"SegmentID\","
                + " COALESCE(\"Description\", '') AS \"Description\", COALESCE(\"SegmentValue\", '') AS \"SegmentValue\","
                + " COALESCE(\"Active\", false) AS \"Active\" FROM \"IntegrationSegments\""
                + " WHERE \"ForecastNodeId\" = @f AND (@s = 0 OR \"SegmentID\" = @s::text) ORDER BY \"Id\"", forecastNodeId, segmentId);
        }

        /// <summary>The saved sub-accounts of a forecast node.</summary>
        public static DataTable LoadSubAccounts(int? forecastNodeId)
        {
            return Query("SELECT \"Id\", COALESCE(\"SubAccountId\", '') AS \"SubAccountId\", COALESCE(\"Code\", '') AS \"Code\","
                + " COALESCE(\"Description\", '') AS \"Description\", COALESCE(\"IsSelected\", false) AS \"IsSelected\","
                + " COALESCE(\"Active\", false) AS \"Active\" FROM \"IntegrationSubAccounts\" WHERE \"ForecastNodeId\" = @f ORDER BY \"Id\"",
                forecastNodeId);
        }

        /// <summary>The segment (SegmentID as a number) saved for a forecast node; 0 when none.</summary>
        public static int GetSelectedSegment(int? forecastNodeId)
        {
            object segment = Scalar("SELECT \"SegmentID\" FROM \"IntegrationSegments\" WHERE \"ForecastNodeId\" = @f ORDER BY \"Id\" LIMIT 1", forecastNodeId);
            int id;
            return segment != null && int.TryParse(segment.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id) ? id : 0;
        }

        /// <summary>Marks a saved segment value of a forecast node as selected or not (column Active).</summary>
        public static void UpdateSegmentSelection(int forecastNodeId, string segmentValueId, bool isSelected)
        {
            Execute("UPDATE \"IntegrationSegments\" SET \"Active\" = @sel WHERE \"ForecastNodeId\" = @f AND \"SegmentValueId\" = @id",
                isSelected, forecastNodeId, segmentValueId);
        }

        #endregion
    }
}
