/*
 * Declares small capability interfaces that forecast items combine. Receivable, payable and loan
 * series all extend ReceivableDerivable, loans add interest through Interestable, and other
 * interfaces cover stock, what-if multipliers, profit, stock components and units. The last three
 * are general helpers for value lists, display units and indexed sequences. Many members are
 * read-only BudgetData series, and only Stock and WhatIfable declare calculation methods.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public interface Receivable : ReceivableDerivable
    {
        BudgetData ReceivableInvoices { get; }
        BudgetData Receipts { get; }
        BudgetData ReceivableBalance { get; }
    }

    public interface ReceivableDerivable
    {
        IEnumerable<Common.NodeType> ReceivableDerivationTypes { get; }
    }

    public interface Payable : ReceivableDerivable
    {
        BudgetData PayableInvoices { get; }
        BudgetData PayableBalance { get; }
    }

    /// <summary>
    /// Loan inherits both Interestable and ReceivableDerivable, so an implementer must supply the
    /// interest series and both sets of derivation types as well as the loan series.
    /// </summary>
    public interface Loan : Interestable, ReceivableDerivable
    {
        Dalrilia.Common.Display LoanBalanceDisplay { get; }
        bool LoanBalanceAllowOpeningEntry { get; }

        BudgetData LoanCapitalIn { get; }
        BudgetData LoanCapitalOut { get; }
        BudgetData LoanBalance { get; }
        BudgetData LoanCashOut { get; }
    }

    public interface Interestable
    {
        BudgetData Interestable { get; }
        BudgetData Interest { get; }
        BudgetData InterestDue { get; }
        BudgetData InterestBalance { get; }
        IEnumerable<Common.NodeType> InterestDerivationTypes { get; }
        IEnumerable<Common.NodeType> InterestDueDerivationTypes { get; }
    }

    public interface Stock
    {
        BudgetData StockUsage { get; }
        BudgetData AddToStock { get; }
        BudgetData StockBalance { get; }
        IEnumerable<Common.NodeType> AddToStockDerivationTypes { get; }
        /// <summary>
        /// Stock and IHaveStockCompoments both declare int? SalesTaxRateNodeId, so a class
        /// implementing both can satisfy them with one public property.
        /// </summary>
        int? SalesTaxRateNodeId { get; }

        /// <summary>
        /// The Currency and Budget arrive as arguments because the interface exposes neither of
        /// them.
        /// </summary>
        void Calculate(Currency currency, Budget budget);
    }

    /// <summary>
    /// Extends INode, so every what-if item also carries a node identity and a place in the tree.
    /// </summary>
    public interface WhatIfable : INode
    {
        WhatIfMultiplier WhatIfMultiplier { get; }
        WhatIfMultiplier TotalWhatIfMultiplier { get; }

        void CalculateWhatIf();
    }

    /// <summary>
    /// Transfer has the same name and type as IWages.Transfer, so a class implementing both can
    /// expose one property for both.
    /// </summary>
    public interface Profitable
    {
        BudgetData NetProfit { get; }
        BudgetData NetProfitAfterTransfer { get; }
        BudgetData Transfer { get; }
    }

    public interface IHaveStockCompoments
    {
        StockComponents StockComponentCollection { get; }
        int? SalesTaxRateNodeId { get; }
    }

    public interface IUseStockOnHandUnits
    {
        StockUnits StockUnits { get; }
    }

    public interface IValueList
    {
        /// <summary>
        /// The indexer is the only member with a setter, and StartIndex, EndIndex and DefaultValue
        /// are read-only.
        /// </summary>
        decimal this[int index] { get; set; }
        decimal DefaultValue { get; }
        int StartIndex { get; }
        int EndIndex { get; }
    }

    public interface IUnit
    {
        int DecimalPlaces { get; }
        string DisplayedUnit { get; }
    }

    /// <summary>
    /// Adds a read-only int indexer to IEnumerable&lt;T&gt;, so implementers support both foreach
    /// and access by position.
    /// </summary>
    public interface IIndex<T> : IEnumerable<T>
    {
        T this[int index] { get; }
    }
}
