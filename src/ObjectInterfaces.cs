/*
 * Declares capability contracts for model objects, most of which expose one or more BudgetData
 * series through read-only getters. Derivable is the arithmetic core: each operation returns a
 * Derivable, so calls can be chained. DisplayableValueList layers display conversion on top of it,
 * and CalculatedLoan bundles several loan-related contracts into one.
 */
namespace Dalrilia.Model
{
    public interface Bookable
    {
        BudgetData Asset { get; }
    }

    public interface Calculatable
    {
        /// <summary>
        /// Because calculateParent defaults to true, a bare Calculate() call behaves like
        /// Calculate(true); pass false explicitly to limit the work to this object.
        /// </summary>
        void Calculate(bool calculateParent = true);
    }

    public interface CalculateFromPercentageable
    {
        BudgetData PercentageOf { get; }
    }

    /// <summary>
    /// An implementer must satisfy Loan, Interestable and ReceivableDerivable as well as supplying
    /// LoanDetails.
    /// </summary>
    public interface CalculatedLoan : Loan, Interestable, ReceivableDerivable
    {
        LoanDetails LoanDetails { get; }
    }

    public interface Cashable
    {
        BudgetData GrossCashFlow { get; }
    }

    public interface Cloneable<T>
    {
        /// <summary>
        /// Returns void, so whatever cloning does happens as a side effect rather than as a new
        /// returned object.
        /// </summary>
        void Clone(T other);
    }
    
    public interface Copyable
    {
        System.Collections.Generic.IEnumerable<Derivable> DataToCopy { get; }
    }

    public interface DailyCashFlowBankable
    {
        BudgetData DailyCashFlowBankBalance { get; }
        BudgetData DailyCashFlowBankTransferInOut { get; }
    }

    public interface DailyCashFlowPaymentable
    {
        BudgetData DailyCashFlowPayment { get; }
    }

    public interface DailyCashFlowReceiptable
    {
        BudgetData DailyCashFlowReceipt { get; }
    }

    public interface Depreciable
    {
        Forecast Forecast { get; }
        BudgetData AssetsAdded { get; }
        BudgetData AssetsSold { get; }
        BudgetData GainLossOnSale { get; }
        BudgetData AssetOriginal { get; }
        BudgetData AssetOriginalLessDepreciationOnSale { get; }
        BudgetData DepreciationOnSale { get; }
        BudgetData Depreciation { get; }
        BudgetData NetDepreciation { get; }
        BudgetData Asset { get; }
        DepreciationDestination DepreciationDestination { get; }
    }

    public interface Derivable : IValueList
    {
        Forecast Forecast { get; }
        int DecimalPlaces { get; }
        /// <summary>
        /// Every operation returns Derivable, allowing chains such as
        /// x.Reset().Add(y).RoundValues(); whether the same instance comes back is up to the
        /// implementer.
        /// </summary>
        Derivable Reset();
        Derivable RoundValues();
        Derivable Copy(decimal value);
        Derivable Copy(Derivable other);
        Derivable Add(Derivable other);
        Derivable Subtract(Derivable other);
        Derivable Multiply(decimal value);
        Derivable Multiply(Derivable other);
        Derivable Divide(decimal value);
        Derivable Divide(Derivable other);
        Derivable MultiplyOnePlus(Derivable other);
        Derivable MultiplyOneMinus(Derivable other);
        Derivable DivideOnePlus(Derivable other);
        Derivable Sum(params Derivable[] others);
        Derivable MultiplyPrevIndex(Derivable other, decimal opening);
    }

    public interface DisplayableValueList : Derivable, IValueList
    {
        /// <summary>
        /// Both conversions accept a nullable decimal but return a non-null one, so each
        /// implementer must pick a result for null input.
        /// </summary>
        decimal ConvertToDisplay(decimal? value);
        decimal ConvertFromDisplay(decimal? value);
    }

    public interface Dueable
    {
        BudgetData Invoice { get; }
        BudgetData Balance { get; }
    }

    public interface Exportable
    {
        BudgetData ExportData { get; }
    }
}
