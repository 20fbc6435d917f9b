/*
 * Defines the budget data kinds of a forecast record, each fixing by override how its values
 * behave: actuals mode, display, balance and opening handling, which kinds of entry are allowed
 * and which derivation types may produce it. View classes wrap a parent budget data and change
 * only its display or label, and SubBudgetData forwards nearly every setting to the budget data it
 * wraps. Query totals name the node types they sum and, for TotalReceipts and TotalPayments, the
 * bank node and sign. LoanBalance turns an entered actual on a loan into that period's capital in
 * and out before passing it on, and AddToStock resets the record's gross cash flow derivation when
 * it becomes derived from stocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// The records' grouped costs invoices summed with a calculated opening, shown as a deduction.
    /// </summary>
    public class TotalGrossCostsInvoicesGrouped : ForecastQueryBudgetDataCalculatedOpening
    {
        /// <summary>
        /// The sales counterpart below leaves Display inherited, so only this costs total uses
        /// Display.Less.
        /// </summary>
        public override Display Display
        {
            get { return Display.Less; }
        }

        public override IEnumerable<NodeType> BudgetDataToSum
        {
            // Enumerable.Repeat with a count of 1 gives a one-element sequence holding only the
            // grouped costs invoices node type.
            get { return Enumerable.Repeat(NodeType.GrossCostsInvoicesGrouped, 1); }
        }

        public TotalGrossCostsInvoicesGrouped(ForecastEntity parent) : base(parent) { }
        public TotalGrossCostsInvoicesGrouped(Node node) : base(node) { }
    }

    public class TotalGrossSalesInvoicesGrouped : ForecastQueryBudgetDataCalculatedOpening
    {
        /// <summary>
        /// Same single-element sum as the costs total, over grouped sales invoices.
        /// </summary>
        public override IEnumerable<NodeType> BudgetDataToSum
        {
            get { return Enumerable.Repeat(NodeType.GrossSalesInvoicesGrouped, 1); }
        }

        public TotalGrossSalesInvoicesGrouped(ForecastEntity parent) : base(parent) { }
        public TotalGrossSalesInvoicesGrouped(Node node) : base(node) { }
    }

    /// <summary>
    /// Cash total for the bank node of this record, including opening, over the listed kinds of
    /// line. Of the trade debtors and creditors, which sum the records' grouped receipts and
    /// payments into their gross ones, only the opening receipts and payments are summed.
    /// </summary>
    public class TotalReceipts : QueryBudgetData
    {
        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Cash; }
        }

        public override bool SumOpening
        {
            get { return true; }
        }

        /// <summary>
        /// TotalPayments inherits this class and changes this sign to -1, so both totals share the
        /// node list, bank node and opening setting below.
        /// </summary>
        public override int? Sign
        {
            get { return +1; }
        }

        /// <summary>
        /// Read on each get, so the bank filter follows the record's current NodeId rather than a
        /// value fixed at construction.
        /// </summary>
        public override int? BankNodeIdToSum
        {
            get { return Record.NodeId; }
        }

        public override IEnumerable<NodeType> BudgetDataToSum
        {
            // Fifteen node types. Both grouped and plain gross receipts and payments appear, along
            // with sales tax, interest, loan capital, tax, dividends, net wages, PAYE and opening
            // receipts and payments. TotalPayments sums this same list.
            get { return new[] { NodeType.GrossReceiptsGrouped, NodeType.TotalSalesTaxNetReceiptsPayments, NodeType.InterestForecast, NodeType.LoanCapitalReceivedForecast, NodeType.LoanCapitalPaidForecast, NodeType.CapitalReceiptsPayments, NodeType.GrossPaymentsGrouped, NodeType.GrossPayments, NodeType.GrossReceipts, NodeType.TaxPaid, NodeType.DividendPaid, NodeType.NetWages, NodeType.TotalPAYEPayments, NodeType.OpeningReceipts, NodeType.OpeningPayments}; }
        }

        public TotalReceipts(ForecastEntity parent) : base(parent) { }
        public TotalReceipts(Node node) : base(node) { }
    }

    /// <summary>
    /// Reuses every TotalReceipts setting. Its ActualsMode override returns the same Cash mode, so
    /// only the -1 sign and Display.Less set it apart from receipts.
    /// </summary>
    public class TotalPayments : TotalReceipts
    {
        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Cash; }
        }

        public override Display Display
        {
            get { return Display.Less; }
        }

        public override int? Sign
        {
            get { return -1; }
        }

        public TotalPayments(ForecastEntity parent) : base(parent) { }
        public TotalPayments(Node node) : base(node) { }
    }

    public class CapitalReserves : DerivedBudgetData
    {
        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Accrual; }
        }

        public override bool IsBalance
        {
            get { return true; }
        }

        /// <summary>
        /// StartIndex -1 makes the opening slot the first index of this balance. Other classes here
        /// also read the opening as index [-1].
        /// </summary>
        public override int StartIndex
        {
            get { return -1; }
        }

        public CapitalReserves(ForecastEntity parent) : base(parent) { }
        public CapitalReserves(Node node) : base(node) { }
    }

    public class StockOnHand : StockBudgetData
    {
        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Accrual; }
        }

        public override Display Display
        {
            get { return Display.None; }
        }

        public override bool IsBalance
        {
            get { return true; }
        }

        /// <summary>
        /// Single values and set-all can be typed in only while the stock's AddToStock is derived
        /// by ClosingStock. Under any other AddToStock derivation, both kinds of entry are closed.
        /// </summary>
        public override bool AllowValueEntry
        {
            get { return IsClosingStock; }
        }

        public override bool AllowSetAllEntry
        {
            get { return IsClosingStock; }
        }

        /// <summary>
        /// Looks up the sibling AddToStock through Stock on every call, so changing that derivation
        /// opens or closes entry here at once without any stored flag.
        /// </summary>
        bool IsClosingStock
        {
            get { return Stock.AddToStock.Derivation is ClosingStock; }
        }

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            // An iterator that yields GrossCashFlow as the only derivation stock on hand may take.
            get { yield return NodeType.GrossCashFlow; }
        }

        public StockOnHand(ForecastEntity parent) : base(parent) { }
        public StockOnHand(Node node) : base(node) { }
    }

    public class CreditorsDueAfterOneYear : DerivedBudgetData
    {
        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Accrual; }
        }

        public override Display Display
        {
            get { return Display.Less; }
        }

        public override bool IsBalance
        {
            get { return true; }
        }

        /// <summary>
        /// A balance with no opening value. CreditorsDue below carries the same Accrual, Less,
        /// balance and no-opening settings.
        /// </summary>
        public override bool HasOpening
        {
            get { return false; }
        }

        public CreditorsDueAfterOneYear(ForecastEntity parent) : base(parent) { }
        public CreditorsDueAfterOneYear(Node node) : base(node) { }
    }

    public class BankTransferInOut : BudgetData
    {
        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Cash; }
        }

        public override Display Display
        {
            get { return Display.None; }
        }

        public override bool IsConsolidation
        {
            get { return false; }
        }

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get
            {
                // Because this is an iterator, the record type is checked each time the sequence
                // is enumerated. On the main bank account record the transfer can only come from
                // GrossCashFlow; on any other record it can only be entered manually.
                if (Record is MainBankAccountRecord)
                {
                    yield return NodeType.GrossCashFlow;
                }
                else
                {
                    yield return NodeType.ManuallyEntered;
                }
            }
        }

        public BankTransferInOut(ForecastEntity parent) : base(parent) { }
        public BankTransferInOut(Node node) : base(node) { }
    }

    public class CapitalReceivedView : SubBudgetData
    {
        public override bool AllowValueEntry
        {
            get
            {
                // Blocks entry for calculated loan taken or made records and financing records.
                // Unlike CapitalReceived, this view does not exclude FinancedAssetRecord.
                return !(Record is CalculatedLoanTakenRecord)
                    && !(Record is CalculatedLoanMadeRecord)
                    && !(Record is FinancingRecord);
            }
        }

        public override bool AllowSetAllEntry
        {
            // Set-all follows the same rule, so a record closed to single values is closed to
            // set-all too.
            get { return AllowValueEntry; }
        }

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get
            {
                // Editable records are offered manual, cashable and memo derivations. Records
                // closed to entry can only use GrossCashFlow.
                if (AllowValueEntry)
                {
                    return new[] { NodeType.ManuallyEntered, NodeType.Cashable, NodeType.FromMemo };
                }

                return new[] { NodeType.GrossCashFlow };
            }
        }

        /// <summary>
        /// Only a CapitalPaid can be the parent of this view; CapitalPaidView has the same
        /// constraint.
        /// </summary>
        public CapitalReceivedView(CapitalPaid parent) : base(parent) { }
        public CapitalReceivedView(Node node) : base(node) { }
    }

    public class CapitalPaidView : CapitalReceivedView
    {
        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get
            {
                if (AllowValueEntry)
                {
                    // Same gating as CapitalReceivedView, with FinancedAssets added as the second
                    // choice when entry is allowed.
                    return new[] { NodeType.ManuallyEntered, NodeType.FinancedAssets, NodeType.Cashable, NodeType.FromMemo };
                }

                return new[] { NodeType.GrossCashFlow };
            }
        }

        public CapitalPaidView(CapitalPaid parent) : base(parent) { }
        public CapitalPaidView(Node node) : base(node) { }
    }

    public class NetCostsLessTransferToStock : DerivedBudgetData
    {
        public override ActualsMode ActualsMode
        {
            // Stock on hand records use Accrual; every other record keeps whatever mode the base
            // class reports.
            get { return Record is StockOnHandRecord ? ActualsMode.Accrual : base.ActualsMode; }
        }

        public NetCostsLessTransferToStock(ForecastEntity parent) : base(parent) { }
        public NetCostsLessTransferToStock(Node node) : base(node) { }
    }

    /// <summary>
    /// Liability, Payments and OtherCreditors are views that differ only by class name, and each
    /// shows its parent with Display.Negative.
    /// </summary>
    public class Liability : BudgetDataView
    {
        public override Display Display
        {
            get { return Display.Negative; }
        }

        public Liability(BudgetData parent) : base(parent) { }
        public Liability(Node node) : base(node) { }
    }

    public class NegativeView : BudgetDataView
    {
        public override Display Display
        {
            get { return Display.Negative; }
        }

        public override string LocalizedLabel
        {
            // Localization is looked up by the already rewritten English text, so the localized
            // label follows the outflow-only form.
            get { return Localization.GetLocalizedLabel(EnglishLabel); }
        }

        public override string EnglishLabel
        {
            get
            {
                // Keeps the outflow side of a paired label: a label containing "Receipts
                // (Payments)" comes out with "Payments" in its place, and one containing "In
                // (Out)" with "Out". "In (Out)" is replaced first, and a label containing neither
                // text passes through unchanged.
                return Localization.GetEnglishLabel(BudgetData.NodeType)
                                    .Replace("In (Out)", "Out")
                                    .Replace("Receipts (Payments)", "Payments");
            }
        }

        public NegativeView(BudgetData parent) : base(parent) { }
        public NegativeView(Node node) : base(node) { }
    }

    public class CreditorsDue : DerivedBudgetData
    {
        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Accrual; }
        }

        public override Display Display
        {
            get { return Display.Less; }
        }

        public override bool IsBalance
        {
            get { return true; }
        }

        public override bool HasOpening
        {
            get { return false; }
        }

        public CreditorsDue(ForecastEntity parent) : base(parent) { }
        public CreditorsDue(Node node) : base(node) { }
    }

    public class Payments : BudgetDataView
    {
        public override Display Display
        {
            get { return Display.Negative; }
        }

        public Payments(BudgetData parent) : base(parent) { }
        public Payments(Node node) : base(node) { }
    }

    public class PositiveView : BudgetDataView
    {
        public override Display Display
        {
            get { return Display.Greater; }
        }

        public override string LocalizedLabel
        {
            get { return Localization.GetLocalizedLabel(EnglishLabel); }
        }

        public override string EnglishLabel
        {
            get
            {
                // Mirror of NegativeView, keeping the inflow side: "In (Out)" becomes "In" and
                // "Receipts (Payments)" becomes "Receipts".
                return Localization.GetEnglishLabel(BudgetData.NodeType)
                                    .Replace("In (Out)", "In")
                                    .Replace("Receipts (Payments)", "Receipts");
            }
        }

        public PositiveView(BudgetData parent) : base(parent) { }
        public PositiveView(Node node) : base(node) { }
    }

    /// <summary>
    /// Asset, Receipts, Prepayment, Accrual and OtherDebtors are views that only show their parent
    /// with Display.Greater.
    /// </summary>
    public class Asset : BudgetDataView
    {
        public override Display Display
        {
            get { return Display.Greater; }
        }

        public Asset(BudgetData parent) : base(parent) { }
        public Asset(Node node) : base(node) { }
    }

    public class LoanBalance : AssetLiability
    {
        public override Display Display
        {
            // Display and opening entry are taken from the Loan record. Record must be a Loan, or
            // the casts throw InvalidCastException.
            get { return ((Loan)Record).LoanBalanceDisplay; }
        }

        public override bool AllowOpeningEntry
        {
            get { return ((Loan)Record).LoanBalanceAllowOpeningEntry; }
        }

        public LoanBalance(ForecastEntity parent) : base(parent) { }
        public LoanBalance(Node node) : base(node) { }

        /// <summary>
        /// Turns an entered balance for a loan record into capital in and out for that period of
        /// the current budget, then hands the value to the base entry.
        /// </summary>
        public override void SetActualFromDialog(Currency currency, int index, decimal value, bool calculate = false)
        {
            // Returns without any change for an opening entry, index -1, unless opening entry is
            // allowed or the record is a financing record.
            if (index == -1 && !AllowOpeningEntry && !(Record is FinancingRecord)) return;// For initial values on financing (eg PFI) assets.

            if (Record is LoanRecord)
            {
                // calculate increases/decreases over 'budget period to date'
                var sumBefore = default(decimal);
                // sumBefore is the balance before this period: the opening, when HasOpening is
                // true, plus the current budget's values for periods 0 to index-1. For index -1
                // the loop does not run.
                if (HasOpening) sumBefore = this[currency, Forecast.CurrentBudget][-1];
                for (var i = 0; i < index; i++) sumBefore += this[currency, Forecast.CurrentBudget][i];
                var diff = default(decimal);
                // Within started actuals, a negative value on a taken or made loan is made
                // positive and subtracted from the magnitude of sumBefore. For example, sumBefore
                // -1000 and value -800 gives 1000 - 800 = 200. Outside actuals, diff is simply
                // value - sumBefore.
                if (Forecast.ActualsStarted && index <= Forecast.CurrentActualsIndex)
                {
                    if (value < 0)
                    {
                        if (Record is LoanTakenRecord || Record is LoanMadeRecord)
                            value *= -1;
                    }
                    diff = Math.Abs(sumBefore) - value;
                }
                else diff = value - sumBefore;

                // For loans made, a negative diff goes to CapitalOut as its magnitude. Otherwise
                // CapitalIn gets -diff, so a diff of 200 sets CapitalIn to -200 and CapitalOut to
                // 0.
                if (Record is LoanMadeRecord)
                {
                    if (diff < 0)
                    {
                        ((LoanRecord)Record).CapitalIn[currency, Forecast.CurrentBudget][index] = 0;
                        ((LoanRecord)Record).CapitalOut[currency, Forecast.CurrentBudget][index] = -diff;
                    }
                    else // diff >= 0
                    {
                        ((LoanRecord)Record).CapitalIn[currency, Forecast.CurrentBudget][index] = -diff;
                        ((LoanRecord)Record).CapitalOut[currency, Forecast.CurrentBudget][index] = 0;
                    }
                }

                // Loans taken mirror this: a negative diff of -200 sets CapitalIn to 200, and a
                // diff of 200 sets CapitalOut to -200. Each branch zeroes the other side, so at
                // most one side is non-zero for the period.
                if (Record is LoanTakenRecord)
                {
                    if (diff < 0)
                    {
                        ((LoanRecord)Record).CapitalIn[currency, Forecast.CurrentBudget][index] = -diff;
                        ((LoanRecord)Record).CapitalOut[currency, Forecast.CurrentBudget][index] = 0;
                    }
                    else // diff >= 0
                    {
                        ((LoanRecord)Record).CapitalIn[currency, Forecast.CurrentBudget][index] = 0;
                        ((LoanRecord)Record).CapitalOut[currency, Forecast.CurrentBudget][index] = -diff;
                    }
                }
            }

            // Runs for every record, including non-loan records that skip the block above. It
            // receives the value after any sign flip made in the actuals branch.
            base.SetActualFromDialog(currency, index, value, calculate);
        }
    }

    public class OtherDebtorsCreditors : DerivedBudgetData
    {
        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Accrual; }
        }

        public override bool IsBalance
        {
            get { return true; }
        }

        public override bool HasOpening
        {
            get { return base.HasOpening; /* depends on HasOpening implementation, not hard coded in 'OtherDebtors' / 'OtherDebtorCreditors'; */ }
        }

        public OtherDebtorsCreditors(ForecastEntity parent) : base(parent) { }
        public OtherDebtorsCreditors(Node node) : base(node) { }
    }

    public class Prepayment : BudgetDataView
    {
        public override Display Display
        {
            get { return Display.Greater; }
        }

        public Prepayment(BudgetData parent) : base(parent) { }
        public Prepayment(Node node) : base(node) { }
    }

    public class Accrual : BudgetDataView
    {
        public override Display Display
        {
            get { return Display.Greater; }
        }

        public Accrual(BudgetData parent) : base(parent) { }
        public Accrual(Node node) : base(node) { }
    }

    public class AccruedPrepaidCosts : AccruedPrepaidIncome
    {
        public override Display Display
        {
            get { return Display.None; }
        }

        public override bool AllowOpeningEntry
        {
            // Opening entry is turned off and Display set to None, whatever AccruedPrepaidIncome
            // reports for these.
            get { return false; }
        }

        public AccruedPrepaidCosts(ForecastEntity parent) : base(parent) { }
        public AccruedPrepaidCosts(Node node) : base(node) { }
    }

    public class CapitalTransferInOut : DerivedBudgetData
    {
        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Accrual; }
        }

        public CapitalTransferInOut(ForecastEntity parent) : base(parent) { }
        public CapitalTransferInOut(Node node) : base(node) { }
    }

    public class CapitalPaidNextYear : SubBudgetData
    {
        // used for capital paid for next year --> on the bottom of "Capital/Budget Analysis"
        internal override int DisplayShiftIndex
        {
            // The shift is one year's worth of periods, for example 12 with monthly periods,
            // against the default of 0 in SubBudgetData.
            get { return Forecast.PeriodsPerYear; }
        }

        public CapitalPaidNextYear(CapitalPaid parent) : base(parent) { }
        public CapitalPaidNextYear(Node node) : base(node) { }
    }

    /// <summary>
    /// Inherits CapitalReceived's entry rules and derivation types, and changes only the range and
    /// display.
    /// </summary>
    public class CapitalPaid : CapitalReceived
    {
        public override int EndIndex
        {
            // Runs a year past the forecast. For example, 12 periods at 12 per year give 12 + 12 -
            // 1 = 23, covering periods 0 to 23 where the last forecast period is 11.
            get { return Forecast.NumberOfPeriods + Forecast.PeriodsPerYear - 1; }
        }

        public override Display Display
        {
            get { return Display.Less; }
        }

        public CapitalPaid(ForecastEntity parent) : base(parent) { }
        public CapitalPaid(Node node) : base(node) { }
    }

    public class CapitalCashInOut : DerivedBudgetData
    {
        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Accrual; }
        }

        public CapitalCashInOut(ForecastEntity parent) : base(parent) { }
        public CapitalCashInOut(Node node) : base(node) { }
    }

    public class CapitalReceived : BudgetData
    {
        public override Display Display
        {
            get { return Display.None; }
        }

        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Cash; }
        }

        public override bool AllowValueEntry
        {
            get
            {
                // Also blocks FinancedAssetRecord, which CapitalReceivedView leaves open to entry.
                return !(Record is CalculatedLoanTakenRecord)
                    && !(Record is CalculatedLoanMadeRecord)
                    && !(Record is FinancedAssetRecord)
                    && !(Record is FinancingRecord);
            }
        }

        public override bool AllowSetAllEntry
        {
            get { return AllowValueEntry; }
        }

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get
            {
                // As an iterator, this reads AllowValueEntry when enumeration starts rather than
                // when the property is fetched.
                if (AllowValueEntry)
                {
                    yield return NodeType.ManuallyEntered;
                    yield return NodeType.FinancedAssets;
                    yield return NodeType.Cashable;
                    yield return NodeType.FromMemo;
                }
                else
                {
                    yield return NodeType.GrossCashFlow;
                }
            }
        }

        public CapitalReceived(ForecastEntity parent) : base(parent) { }
        public CapitalReceived(Node node) : base(node) { }
    }

    public class Memo : BudgetData
    {
        public override ActualsMode ActualsMode
        {
            get
            {
                // Manual and days-per-period memos report Accrual, stock-on-hand sales unit memos
                // report Cash, and every other derivation reports Derived.
                if (AllowValueEntry) return ActualsMode.Accrual;
                if (Derivation is MemoStockOnHandSalesUnits) return ActualsMode.Cash;
                return ActualsMode.Derived;
            }
        }

        public override bool AllowValueEntry
        {
            get { return Derivation is ManuallyEntered || Derivation is MemoDaysPerPeriod; }
        }

        public override int DecimalPlaces
        {
            get { return Forecast.Settings.MemoDecimalPlaces; }
        }

        public override Display Display
        {
            get { return Record.Display; }
        }

        public override bool IsBalance
        {
            // Only a MemoCapital derivation makes the memo a balance.
            get { return Derivation is MemoCapital; }
        }

        public override bool HasOpening
        {
            get { return false; }
        }

        // for MemoCapital nodes:
        public decimal Opening
        {
            // Reads and writes slot -1 of Values directly, even though HasOpening is false for
            // every memo.
            get { return Values[-1]; }
            set { Values[-1] = value; }
        }

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get
            {
                // Returns a fresh array of the same 44 types on each call, whatever the record or
                // current derivation. The list includes MemoDaysPerPeriod,
                // MemoStockOnHandSalesUnits and MemoCapital, which the properties above test for.
                return new[] { NodeType.ManuallyEntered,
                        NodeType.MemoCreditors,
                        NodeType.FromMemo,
                        NodeType.MemoProductionCost,
                        NodeType.MemoMaterialsCost,
                        NodeType.MemoLaborDirect,
                        NodeType.MemoLaborTime,
                        NodeType.MemoLaborCost,
                        NodeType.FipMemoDecision,
                        NodeType.MemoPerPeriod,
                        NodeType.MemoLaborManFTE,
                        NodeType.MemoLaborDirectPerFTE,
                        NodeType.MemoLaborDirectHoursPerFTE,
                        NodeType.LaborCostForecast,
                        NodeType.MemoLaborUndirect,
                        NodeType.MemoProductionOtherCost,
                        NodeType.MemoSalesProductionCost,
                        NodeType.MemoSalesMaterialsCost,
                        NodeType.MemoSalesLaborDirect,
                        NodeType.Cashable,
                        NodeType.MemoFromSalesForecast,
                        NodeType.MemoFromCostsForecast,
                        NodeType.MemoFromSalesInvoiced,
                        NodeType.MemoFromCostsInvoiced,
                        NodeType.MemoFromStockUsage,
                        NodeType.MemoFromWages,
                        NodeType.MemoSalesLaborDirectPerFTE,
                        NodeType.MemoSalesLaborCost,
                        NodeType.MemoSalesLaborUndirect,
                        NodeType.FipMemoSales,
                        NodeType.MemoSalesPerPeriod,
                        NodeType.MemoSalesOtherCost,
                        NodeType.MemoSalesCost,
                        NodeType.MemoSalesStockOnHand,
                        NodeType.MemoSalesUnits,
                        NodeType.MemoSalesLaborManFTE,
                        NodeType.MemoSalesLaborTime,
                        NodeType.MemoSalesLaborDirectHoursPerFTE,
                        NodeType.MemoStockOnHandSalesUnits,
                        NodeType.MemoManualValues,
                        NodeType.MemoDaysPerPeriod,
                        NodeType.MemoCapital,
                        NodeType.MemoCostPerPeriod,
                        NodeType.FipMemoCost };
            }
        }

        public Memo(ForecastEntity parent) : base(parent) { }
        public Memo(Node node) : base(node) { }
    }

    public class Receipts : BudgetDataView
    {
        public override Display Display
        {
            get { return Display.Greater; }
        }

        public Receipts(BudgetData parent) : base(parent) { }
        public Receipts(Node node) : base(node) { }
    }

    public class TransferToStock : DerivedBudgetData
    {
        public TransferToStock(ForecastEntity parent) : base(parent) { }
        public TransferToStock(Node node) : base(node) { }
    }

    public class GrossWages : BudgetData
    {
        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Accrual; }
        }

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get
            {
                // On a gross wages record, the gross figure takes the employee-based derivations.
                // NetWages mirrors this: on such a record net comes from GrossCashFlow, and on
                // other records the roles swap.
                if (Record is GrossWagesRecord)
                {
                    return new[] {
                        NodeType.AttachedEmployees,
                        NodeType.AttachedEmployeesHourly,
                        NodeType.EmployeesGroups,
                        NodeType.TransferFromPnLNetWages,
                        NodeType.Cashable
                    };
                }

                return new[] { NodeType.GrossCashFlow };
            }
        }

        public GrossWages(ForecastEntity parent) : base(parent) { }
        public GrossWages(Node node) : base(node) { }
    }

    public class PAYE : BudgetData, CalculateFromPercentageable
    {
        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Cost; }
        }

        public BudgetData PercentageOf
        {
            // The percentage base is the wages record's NetWages. Record must be a WagesRecord, or
            // the cast throws.
            get { return ((WagesRecord) Record).NetWages; }
        }

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get
            {
                // Once either net or gross wages is derived from EmployeesGroups, PAYE can only
                // come from GrossCashFlow. Otherwise attached employees, taxable income or
                // cashable derivations are offered.
                if (((WagesRecord)Record).NetWages.Derivation is EmployeesGroups
                    || ((WagesRecord) Record).GrossWages.Derivation is EmployeesGroups)
                {
                    return new[] { NodeType.GrossCashFlow };
                }

                return new[] { NodeType.AttachedEmployees, NodeType.GrossIncomeTaxableKiwiSource, NodeType.Cashable };
            }
        }

        public PAYE(ForecastEntity parent) : base(parent) { }
        public PAYE(Node node) : base(node) { }
    }

    public class NetWages : BudgetData
    {
        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Cost; }
        }

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get
            {
                if (Record is GrossWagesRecord)
                {
                    return new[] { NodeType.GrossCashFlow };
                }

                return new[] {
                        NodeType.AttachedEmployees,
                        NodeType.AttachedEmployeesHourly,
                        NodeType.EmployeesGroups,
                        NodeType.TransferFromPnLNetWages,
                        NodeType.Cashable
                    };
            }
        }

        public NetWages(ForecastEntity parent) : base(parent) { }
        public NetWages(Node node) : base(node) { }
    }

    public class InterestDue : DerivedBudgetData, Dueable
    {
        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Cash; }
        }

        public override Display Display
        {
            get { return Record.Display; }
        }

        /// <summary>
        /// Invoice and Balance expose the record's interest and interest balance under the Dueable
        /// names. Record must implement Interestable, which the derivation types below also
        /// require.
        /// </summary>
        public BudgetData Invoice
        {
            get { return ((Interestable) Record).Interest; }
        }

        public BudgetData Balance
        {
            get { return ((Interestable) Record).InterestBalance; }
        }

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get { return ((Interestable) Record).InterestDueDerivationTypes; }
        }

        public InterestDue(ForecastEntity parent) : base(parent) { }
        public InterestDue(Node node) : base(node) { }
    }

    public class Interest : BudgetData
    {
        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Accrual; }
        }

        public override Display Display
        {
            // Financed asset records show interest with Display.Less; all other records keep the
            // base display.
            get { return Record is FinancedAssetRecord ? Display.Less : base.Display; }
        }

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get { return ((Interestable) Record).InterestDerivationTypes; }
        }

        public Interest(ForecastEntity parent) : base(parent) { }
        public Interest(Node node) : base(node) { }
    }

    /// <summary>
    /// Forwards display, index range, decimal places, rounding group, balance, opening and entry
    /// rules, and derivation types to the wrapped BudgetData, so a change to the parent shows in
    /// every sub view. DisplayShiftIndex and ResultType are set here instead.
    /// </summary>
    public abstract class SubBudgetData : BudgetData
    {
        public override Display Display
        {
            get { return BudgetData.Display; }
        }

        public override int EndIndex
        {
            get { return BudgetData.EndIndex; }
        }

        public override int StartIndex
        {
            get { return BudgetData.StartIndex; }
        }

        public override int DecimalPlaces
        {
            get { return BudgetData.DecimalPlaces; }
        }

        public override int RoundingGroup
        {
            get { return BudgetData.RoundingGroup; }
        }

        public override bool IsBalance
        {
            get { return BudgetData.IsBalance; }
        }

        public override bool HasOpening
        {
            get { return BudgetData.HasOpening; }
        }

        public override bool AllowOpeningEntry
        {
            get { return BudgetData.AllowOpeningEntry; }
        }

        public override bool AllowValueEntry
        {
            get { return BudgetData.AllowValueEntry; }
        }

        public override bool AllowSetAllEntry
        {
            get { return BudgetData.AllowSetAllEntry; }
        }

        public override bool AllowTotalEntry
        {
            get { return BudgetData.AllowTotalEntry; }
        }

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get { return BudgetData.ValidDerivationTypes; }
        }

        /// <summary>
        /// Zero by default; CapitalPaidNextYear overrides it with one year's periods.
        /// </summary>
        internal virtual int DisplayShiftIndex
        {
            get { return 0; }
        }

        public override NodeType ResultType
        {
            get { return NodeType.SubResult; }
        }

        public SubBudgetData(BudgetData budgetData) : base(budgetData) { }
        public SubBudgetData(Node node) : base(node) { }

        /// <summary>
        /// When BudgetData is set, the parent initializes the results instead; the base
        /// initialization runs only when BudgetData is null.
        /// </summary>
        internal override void InitBudgetResults()
        {
            if (BudgetData != null)
                BudgetData.InitBudgetResults();
            else
                base.InitBudgetResults();
        }
    }

    public class InvestmentIncome : BudgetData
    {
        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            // An iterator that offers manual entry as the only derivation.
            get { yield return NodeType.ManuallyEntered; }
        }

        public InvestmentIncome(ForecastEntity parent) : base(parent) { }
        public InvestmentIncome(Node node) : base(node) { }
    }

    public class AddToStock : StockBudgetData
    {
        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Cash; }
        }

        public override Display Display
        {
            get { return Display.Less; }
        }

        public override NodeType DefaultDerivationType
        {
            // Uses the settings' default add-to-stock method when the stock lists it among its
            // derivation types. A default missing from Stock.AddToStockDerivationTypes is ignored
            // in favour of the base default.
            get { return ValidDerivationTypes.Contains(Forecast.Settings.DefaultAddToStockMethod) ? Forecast.Settings.DefaultAddToStockMethod : base.DefaultDerivationType; }
        }

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get { return Stock.AddToStockDerivationTypes; }
        }

        public AddToStock(ForecastEntity parent) : base(parent) { }
        public AddToStock(Node node) : base(node) { }

        /// <summary>
        /// On a switch to DerivedFromStocks, sets the record's GrossCashFlow derivation before the
        /// base handling runs; other derivation types leave GrossCashFlow as it is. Record must be
        /// Cashable, or the cast throws.
        /// </summary>
        protected override void DerivationTypeChanged()
        {
            // when calculate Add to stock with cash -- udpate gross cash flow derivation as well to new derivation (NodeType.CashableCalculatedNetEqualsGross)
            if (DerivationType == NodeType.DerivedFromStocks) ((Cashable)Record).GrossCashFlow.DerivationType = NodeType.CashableCalculatedNetEqualsGross;
            base.DerivationTypeChanged();
        }
    }

    public class StockUsage : StockBudgetData
    {
        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Accrual; }
        }

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get
            {
                // A fixed list; unlike AddToStock, stock usage does not consult the stock for its
                // derivation types.
                return new[] {
                                      NodeType.ManuallyEntered,
                                      NodeType.TransferFromPnLNetWages,
                                      NodeType.ByFormula,
                                      NodeType.PercentageOfStockAddition,
                                      NodeType.Cashable,
                                      NodeType.FromMemo
                                  };
            }
        }

        public StockUsage(ForecastEntity parent) : base(parent) { }
        public StockUsage(Node node) : base(node) { }
    }

    public class OtherDebtors : BudgetDataView
    {
        public override Display Display
        {
            get { return Display.Greater; }
        }

        public OtherDebtors(BudgetData parent) : base(parent) { }
        public OtherDebtors(Node node) : base(node) { }
    }

    public class OtherCreditors : BudgetDataView
    {
        public override Display Display
        {
            get { return Display.Negative; }
        }

        public OtherCreditors(BudgetData parent) : base(parent) { }
        public OtherCreditors(Node node) : base(node) { }
    }

    public class AssetLiability : DerivedBudgetData
    {
        public override Display Display
        {
            get { return Display.None; }
        }

        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Accrual; }
        }

        public override bool IsBalance
        {
            get { return true; }
        }

        public override int EndIndex
        {
            get
            {
                // Extends the base end index by one year of periods, so a base of 11 with 12 per
                // year gives 23. LoanBalance inherits this range.
                return base.EndIndex + Forecast.PeriodsPerYear;
            }
        }

        public AssetLiability(ForecastEntity parent) : base(parent) { }
        public AssetLiability(Node node) : base(node) { }
    }
}
