/*
 * Declares report entity types for a forecast. Most are thin Report or Schedule subclasses whose
 * two constructors, taking a parent entity or an existing node, only defer to the base; a few
 * override the displayed label. VarianceReport adds the comparison logic. It resolves a primary
 * budget and a variance budget, each from a stored node id with a fallback to the forecast's
 * budget of the expected type. It exposes both ids and relabels the period placeholder columns of
 * its data view. The five Variance subclasses add nothing beyond constructors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// This schedule and the four after it add no members beyond their constructors, so they behave
    /// exactly as Schedule.
    /// </summary>
    public class AssociateInterestSchedule : Schedule
    {
        #region Constructors

        public AssociateInterestSchedule(ForecastEntity parent) : base(parent)
        {
        }

        public AssociateInterestSchedule(Node node) : base(node)
        {
        }

        #endregion
    }

    public class EliminationPnLSchedule : Schedule
    {
        #region Constructors

        public EliminationPnLSchedule(ForecastEntity parent) : base(parent)
        {
        }

        public EliminationPnLSchedule(Node node) : base(node)
        {
        }

        #endregion
    }

    public class EliminationBalanceSheetSchedule : Schedule
    {
        #region Constructors

        public EliminationBalanceSheetSchedule(ForecastEntity parent) : base(parent)
        {
        }

        public EliminationBalanceSheetSchedule(Node node) : base(node)
        {
        }

        #endregion
    }

    public class EliminationCashFlowSchedule : Schedule
    {
        #region Constructors

        public EliminationCashFlowSchedule(ForecastEntity parent) : base(parent)
        {
        }

        public EliminationCashFlowSchedule(Node node) : base(node)
        {
        }

        #endregion
    }

    public class MinorityInterestSchedule : Schedule
    {
        #region Constructors

        public MinorityInterestSchedule(ForecastEntity parent) : base(parent)
        {
        }

        public MinorityInterestSchedule(Node node) : base(node)
        {
        }

        #endregion
    }

    /// <summary>
    /// Derives from Report directly rather than from Schedule, and adds nothing else.
    /// </summary>
    public class DailyCashFlow : Report
    {
        #region Constructors

        public DailyCashFlow(ForecastEntity parent) : base(parent)
        {
        }

        public DailyCashFlow(Node node) : base(node)
        {
        }

        #endregion
    }

    public class ProfitAndLossByTracking : Report
    {
        #region Public Properties

        /// <summary>
        /// Appends both record codes to the base label: a base label "P&amp;L" with codes "A" and
        /// "B" reads "P&amp;L (A, B)". Empty or null codes still leave the parentheses and comma,
        /// as in "P&amp;L (, )".
        /// </summary>
        public override string LocalizedLabel => base.LocalizedLabel + " (" + RecordCode02 + ", " + RecordCode03 + ")";

        #endregion

        #region Constructors

        public ProfitAndLossByTracking(ForecastEntity parent) : base(parent)
        {
        }

        public ProfitAndLossByTracking(Node node) : base(node)
        {
        }

        #endregion
    }

    /// <summary>
    /// Plain Report subclass; unlike the tracking report, its label carries no record codes.
    /// </summary>
    public class ProfitAndLossByDepartment : Report
    {
        #region Constructors

        public ProfitAndLossByDepartment(ForecastEntity parent) : base(parent)
        {
        }

        public ProfitAndLossByDepartment(Node node) : base(node)
        {
        }

        #endregion
    }

    public class EmployeeSchedule : Schedule
    {
        #region Constructors

        public EmployeeSchedule(ForecastEntity parent) : base(parent)
        {
        }

        public EmployeeSchedule(Node node) : base(node)
        {
        }

        #endregion
    }

    /// <summary>
    /// Derives from Schedule, not from EmployeeSchedule, so an override added to one never reaches
    /// the other.
    /// </summary>
    public class EmployeeSchedule_V1 : Schedule
    {
        #region Constructors

        public EmployeeSchedule_V1(ForecastEntity parent) : base(parent)
        {
        }

        public EmployeeSchedule_V1(Node node) : base(node)
        {
        }

        #endregion
    }

    public class LoansReceivedSchedule : Schedule
    {
        #region Constructors

        public LoansReceivedSchedule(ForecastEntity parent) : base(parent)
        {
        }

        public LoansReceivedSchedule(Node node) : base(node)
        {
        }

        #endregion
    }

    public class SalesTaxSchedule : Schedule
    {
        #region Public Properties

        /// <summary>
        /// A fixed label that ignores the base label entirely.
        /// </summary>
        public override string LocalizedLabel => "VAT Schedule";

        #endregion

        #region Constructors

        public SalesTaxSchedule(ForecastEntity parent) : base(parent)
        {
        }

        public SalesTaxSchedule(Node node) : base(node)
        {
        }

        #endregion
    }

    /// <summary>
    /// Base of every schedule in this file. It only passes construction through to Report, so a
    /// schedule behaves as a Report unless a subclass overrides something.
    /// </summary>
    public class Schedule : Report
    {
        #region Constructors

        public Schedule(ForecastEntity parent) : base(parent)
        {
        }

        public Schedule(Node node) : base(node)
        {
        }

        #endregion
    }

    public class StatisticsAndRatios : Schedule
    {
        #region Constructors

        public StatisticsAndRatios(ForecastEntity parent) : base(parent)
        {
        }

        public StatisticsAndRatios(Node node) : base(node)
        {
        }

        #endregion
    }

    public class ExchangeMovementsSchedule : Schedule
    {
        #region Constructors

        public ExchangeMovementsSchedule(ForecastEntity parent) : base(parent)
        {
        }

        public ExchangeMovementsSchedule(Node node) : base(node)
        {
        }

        #endregion
    }

    public class FixedAssetSchedule : Schedule
    {
        #region Constructors

        public FixedAssetSchedule(ForecastEntity parent) : base(parent)
        {
        }

        public FixedAssetSchedule(Node node) : base(node)
        {
        }

        #endregion
    }

    public class LoansMadeSchedule : Schedule
    {
        #region Constructors

        public LoansMadeSchedule(ForecastEntity parent) : base(parent)
        {
        }

        public LoansMadeSchedule(Node node) : base(node)
        {
        }

        #endregion
    }

    #region Variance Reports

    /// <summary>
    /// Abstract base for reports that set a budget beside a variance budget for a single period.
    /// </summary>
    public abstract class VarianceReport : Report
    {
        #region Public Properties

        /// <summary>
        /// Yields the primary budget's id, then the variance budget's. Reading it resolves both
        /// properties, so it can store a fallback VarianceBudgetNodeId as a side effect.
        /// </summary>
        public override IEnumerable<int?> BudgetNodeIds
        {
            get
            {
                yield return Budget.NodeId;
                yield return VarianceBudget.NodeId;
            }
        }

        /// <summary>
        /// Set by the data indexer from the requested index and holds the last period asked for; a
        /// null index stores 0.
        /// </summary>
        public int PeriodIndex { get; set; }

        /// <summary>
        /// Maps the report's budget type to the type to load: original-as-published reads the
        /// manual budget, last-year reads the actual budget, and any other type is used as is.
        /// </summary>
        public override Budget Budget
        {
            get
            {
                var budgetNodeId = BudgetNodeId;
                NodeType budgetType;

                if (BudgetType == NodeType.BudgetTypeOriginalAsPublished)
                {
                    budgetType = NodeType.BudgetTypeManual;
                }
                else if (BudgetType == NodeType.BudgetTypeLastYear)
                {
                    budgetType = NodeType.BudgetTypeActual;
                }
                else
                {
                    budgetType = BudgetType;
                }

                // The stored id is kept only if its node has the mapped type. Otherwise the
                // forecast's budget of that type is used for this read alone, and BudgetNodeId is
                // never written back.
                if (!BudgetNodeId.HasValue || Node.GetNode(BudgetNodeId).NodeType != budgetType)
                {
                    budgetNodeId = Forecast.GetBudgetOfType(budgetType).NodeId;
                }

                // The cast requires the node's entity to be a Budget, or an InvalidCastException
                // is thrown.
                return (Budget) Node.GetNode(budgetNodeId).Entity;
            }
        }

        /// <summary>
        /// The rolling budget is compared with the original and the forecast's budget with the
        /// rolling budget (the actuals); any other type is compared with its own type.
        /// </summary>
        public Budget VarianceBudget
        {
            get
            {
                NodeType varianceBudgetType;

                if (BudgetType == NodeType.RollingBudget)
                {
                    varianceBudgetType = NodeType.OriginalBudget;
                }
                else if (BudgetType == NodeType.ForecastBudget)
                {
                    varianceBudgetType = NodeType.RollingBudget;
                }
                else
                {
                    varianceBudgetType = BudgetType;
                }

                // Unlike Budget, the fallback id is saved in VarianceBudgetNodeId, so later reads
                // reuse it. For example, a rolling-budget report with no stored id saves the
                // forecast's original budget id on its first read.
                if (!VarianceBudgetNodeId.HasValue || Node.GetNode(VarianceBudgetNodeId).NodeType != varianceBudgetType)
                {
                    VarianceBudgetNodeId = Forecast.GetBudgetOfType(varianceBudgetType).NodeId;
                }

                return (Budget) Node.GetNode(VarianceBudgetNodeId).Entity;
            }
        }

        public override DataView this[Frequency frequency, int? index, bool reload = false]
        {
            get
            {
                // Stored before the data is fetched, even when a null index leaves the columns
                // below unrenamed.
                PeriodIndex = index.GetValueOrDefault();

                var dataView = GetDataTableCache(frequency, index, reload);
                // Evaluated once before the loop; only a variance budget that is an OriginalBudget
                // turns on the " (Orig.)" suffix.
                var isOriginalBudget = VarianceBudget is OriginalBudget;

                foreach (DataColumn column in dataView.Table.Columns)
                {
                    // Only names starting with "#" are placeholders, and only when an index is
                    // given, so a null index leaves every name unchanged.
                    if (column.ColumnName.StartsWith("#") && index.HasValue)
                    {
                        // Every "#" in the name becomes the chosen period's label, so "# Budget"
                        // turns into that label followed by " Budget".
                        column.ColumnName = column.ColumnName.Replace("#", Forecast.GetPeriodCollection(frequency)[index.Value].Label);

                        // The test runs on the replaced name, so only columns ending in "Budget"
                        // gain the suffix; a column such as "# Actual" never does.
                        if (isOriginalBudget && column.ColumnName.EndsWith("Budget"))
                        {
                            column.ColumnName += " (Orig.)";
                        }
                    }
                }

                return dataView;
            }
        }

        #endregion

        #region Constructors

        public VarianceReport(ForecastEntity parent) : base(parent)
        {
        }

        public VarianceReport(Node node) : base(node)
        {
        }

        #endregion
    }

    /// <summary>
    /// This and the four variance reports after it take all behaviour from VarianceReport and
    /// differ only by type.
    /// </summary>
    public class VarianceBalanceSheet : VarianceReport
    {
        public VarianceBalanceSheet(ForecastEntity parent) : base(parent)
        {
        }

        public VarianceBalanceSheet(Node node) : base(node)
        {
        }
    }

    public class VarianceCashFlow : VarianceReport
    {
        public VarianceCashFlow(ForecastEntity parent) : base(parent)
        {
        }

        public VarianceCashFlow(Node node) : base(node)
        {
        }
    }

    public class VarianceFundsFlow : VarianceReport
    {
        public VarianceFundsFlow(ForecastEntity parent) : base(parent)
        {
        }

        public VarianceFundsFlow(Node node) : base(node)
        {
        }
    }

    public class VarianceProfitAndLossByDepartment : VarianceReport
    {
        public VarianceProfitAndLossByDepartment(ForecastEntity parent) : base(parent)
        {
        }

        public VarianceProfitAndLossByDepartment(Node node) : base(node)
        {
        }
    }

    public class VarianceProfitAndLoss : VarianceReport
    {
        public VarianceProfitAndLoss(ForecastEntity parent) : base(parent)
        {
        }

        public VarianceProfitAndLoss(Node node) : base(node)
        {
        }
    }

    #endregion
}
