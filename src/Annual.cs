/*
 * Node classes for derived and balance rows of a forecast. Each cost-side class (NetPayments,
 * TaxInvoicedCosts, TaxPaidCosts and the three TradeCreditors classes) inherits from its
 * sales-side counterpart and only switches Display to a cost formula, so all other behaviour comes
 * from the sales-side parent. NetSales and NetSalesInvoices list which node types may be used to
 * derive them, and NetSalesInvoices picks its list from the type of its Record. The trade debtor
 * classes mark themselves as balances and decide whether an opening value exists. Every class has
 * two constructors, one taking a parent entity and one a Node, and both pass straight to the base.
 */
namespace Dalrilia.Model
{
  /// <summary>
  /// Identical to NetReceipts except that its figures display as a cost formula instead of a profit
  /// formula.
  /// </summary>
  public class NetPayments : NetReceipts
  {
    public override Dalrilia.Common.Display Display => Dalrilia.Common.Display.FormulaCost;

    public NetPayments(ForecastEntity parent)
      : base(parent)
    {
    }

    public NetPayments(Node node)
      : base(node)
    {
    }
  }

  /// <summary>
  /// Derived row shown as a profit formula; every other behaviour comes from DerivedBudgetData.
  /// </summary>
  public class NetReceipts : DerivedBudgetData
  {
    public override Dalrilia.Common.Display Display => Dalrilia.Common.Display.FormulaProfit;

    public NetReceipts(ForecastEntity parent)
      : base(parent)
    {
    }

    public NetReceipts(Node node)
      : base(node)
    {
    }
  }

  public class NetSales : BudgetData
  {
    /// <summary>
    /// The two flags are combined with a bitwise OR, so net sales actuals are both deriving and
    /// read-only at the same time.
    /// </summary>
    public override Dalrilia.Common.ActualsMode ActualsMode => Dalrilia.Common.ActualsMode.Deriving | Dalrilia.Common.ActualsMode.ReadOnly;

    /// <summary>
    /// A subclass can override this to swap the unit-based entry in ValidDerivationTypes without
    /// redefining the rest of the list; the default is CalculateFromUnits.
    /// </summary>
    protected virtual Dalrilia.Common.NodeType UnitDerivationType => Dalrilia.Common.NodeType.CalculateFromUnits;

    public override System.Collections.Generic.IEnumerable<Dalrilia.Common.NodeType> ValidDerivationTypes
    {
      get
      {
        // A new 14-element array is built on each read, so the tenth entry always reflects the
        // current UnitDerivationType and callers never share one array.
        return new Dalrilia.Common.NodeType[14]
        {
          Dalrilia.Common.NodeType.OtherTurnoverFormula,
          Dalrilia.Common.NodeType.ManuallyEntered,
          Dalrilia.Common.NodeType.SalesTable,
          Dalrilia.Common.NodeType.SiteSales,
          Dalrilia.Common.NodeType.SiteProfits,
          Dalrilia.Common.NodeType.StaffingSales,
          Dalrilia.Common.NodeType.StaffingProfits,
          Dalrilia.Common.NodeType.AsPercentageOfSales,
          Dalrilia.Common.NodeType.HotLink,
          this.UnitDerivationType,
          Dalrilia.Common.NodeType.LoanInterest,
          Dalrilia.Common.NodeType.FromStockOnHand,
          Dalrilia.Common.NodeType.FormulaData,
          Dalrilia.Common.NodeType.AdvancedFormula
        };
      }
    }

    public NetSales(ForecastEntity parent)
      : base(parent)
    {
    }

    public NetSales(Node node)
      : base(node)
    {
    }
  }

  public class NetSalesInvoices : BudgetData, Dueable
  {
    /// <summary>
    /// Precondition for Invoice and Balance: Record must be an AccruedPrepaidPnLRecord, because the
    /// direct cast throws InvalidCastException for any other record type.
    /// </summary>
    public BudgetData Invoice => ((AccruedPrepaidPnLRecord) this.Record).NetProfit;

    public BudgetData Balance => ((AccruedPrepaidPnLRecord) this.Record).AccruedPrepaidProfit;

    public override System.Collections.Generic.IEnumerable<Dalrilia.Common.NodeType> ValidDerivationTypes
    {
      get
      {
        // Because this getter uses yield, the record-type test and the licence check run each time
        // the sequence is enumerated, not when the property is read.
        if (this.Record is AccruedPrepaidPnLRecord)
        {
          Dalrilia.Common.NodeType[] nodeTypeArray = new Dalrilia.Common.NodeType[8]
          {
            Dalrilia.Common.NodeType.OtherTurnoverFormula,
            Dalrilia.Common.NodeType.SupplierCreditNotes,
            Dalrilia.Common.NodeType.OtherCostsFormula,
            Dalrilia.Common.NodeType.SupplierInvoices,
            Dalrilia.Common.NodeType.SalesInvoices,
            Dalrilia.Common.NodeType.WorkingCapital,
            Dalrilia.Common.NodeType.Settlement,
            Dalrilia.Common.NodeType.FormulaData
          };
          foreach (Dalrilia.Common.NodeType nodeType in nodeTypeArray)
            yield return nodeType;
          // ContractRetention is appended only when the licence flag is set, giving 9 types
          // instead of 8.
          if (Dalrilia.Licensing.ManagementInfo.HasContractRetentions)
            yield return Dalrilia.Common.NodeType.ContractRetention;
        }
        else
        {
          // Any record that is not an AccruedPrepaidPnLRecord, including a null Record, allows
          // credit notes only.
          Dalrilia.Common.NodeType[] nodeTypeArray = new Dalrilia.Common.NodeType[1]
          {
            Dalrilia.Common.NodeType.CreditNotes
          };
          foreach (Dalrilia.Common.NodeType nodeType in nodeTypeArray)
            yield return nodeType;
        }
      }
    }

    public NetSalesInvoices(ForecastEntity parent)
      : base(parent)
    {
    }

    public NetSalesInvoices(Node node)
      : base(node)
    {
    }
  }

  /// <summary>
  /// Tax on invoiced costs: the same as TaxInvoicedSales but displayed as a cost formula.
  /// </summary>
  public class TaxInvoicedCosts : TaxInvoicedSales
  {
    public override Dalrilia.Common.Display Display => Dalrilia.Common.Display.FormulaCost;

    public TaxInvoicedCosts(ForecastEntity parent)
      : base(parent)
    {
    }

    public TaxInvoicedCosts(Node node)
      : base(node)
    {
    }
  }

  public class TaxInvoicedSales : DerivedBudgetData
  {
    public TaxInvoicedSales(ForecastEntity parent)
      : base(parent)
    {
    }

    public TaxInvoicedSales(Node node)
      : base(node)
    {
    }
  }

  /// <summary>
  /// Tax paid on costs: the same as TaxReceivedSales but displayed as a cost formula.
  /// </summary>
  public class TaxPaidCosts : TaxReceivedSales
  {
    public override Dalrilia.Common.Display Display => Dalrilia.Common.Display.FormulaCost;

    public TaxPaidCosts(ForecastEntity parent)
      : base(parent)
    {
    }

    public TaxPaidCosts(Node node)
      : base(node)
    {
    }
  }

  public class TaxReceivedSales : DerivedBudgetData
  {
    public TaxReceivedSales(ForecastEntity parent)
      : base(parent)
    {
    }

    public TaxReceivedSales(Node node)
      : base(node)
    {
    }
  }

  /// <summary>
  /// Inherits balance, opening and dialog behaviour from TradeDebtors and changes only the display.
  /// </summary>
  public class TradeCreditors : TradeDebtors
  {
    public override Dalrilia.Common.Display Display => Dalrilia.Common.Display.FormulaCost;

    public TradeCreditors(ForecastEntity parent)
      : base(parent)
    {
    }

    public TradeCreditors(Node node)
      : base(node)
    {
    }
  }

  /// <summary>
  /// Inherits IsBalance and the disabled opening value from TradeDebtorsGrouped and changes only
  /// the display.
  /// </summary>
  public class TradeCreditorsGrouped : TradeDebtorsGrouped
  {
    public override Dalrilia.Common.Display Display => Dalrilia.Common.Display.FormulaCost;

    public TradeCreditorsGrouped(ForecastEntity parent)
      : base(parent)
    {
    }

    public TradeCreditorsGrouped(Node node)
      : base(node)
    {
    }
  }

  /// <summary>
  /// Inherits IsBalance from TradeDebtorsTax and changes only the display.
  /// </summary>
  public class TradeCreditorsTax : TradeDebtorsTax
  {
    public override Dalrilia.Common.Display Display => Dalrilia.Common.Display.FormulaCost;

    public TradeCreditorsTax(ForecastEntity parent)
      : base(parent)
    {
    }

    public TradeCreditorsTax(Node node)
      : base(node)
    {
    }
  }

  public class TradeDebtors : DerivedBudgetData
  {
    public override Dalrilia.Common.Display Display => Dalrilia.Common.Display.FormulaProfit;

    public override Dalrilia.Common.ActualsMode ActualsMode => Dalrilia.Common.ActualsMode.Deriving | Dalrilia.Common.ActualsMode.ReadOnly;

    /// <summary>
    /// Marks this row as a balance rather than a flow for the base class logic.
    /// </summary>
    public override bool IsBalance => true;

    /// <summary>
    /// System trade balance records and fixed asset records never have an opening value here; every
    /// other record type defers to the base. For example, a FixedAssetRecord gives false even if
    /// base.HasOpening would be true.
    /// </summary>
    public override bool HasOpening => !(this.Record is SystemTradeBalancesRecord) && !(this.Record is FixedAssetRecord) ? base.HasOpening : false;

    public TradeDebtors(ForecastEntity parent)
      : base(parent)
    {
    }

    public TradeDebtors(Node node)
      : base(node)
    {
    }

    public override void SetActualFromDialog(
      Currency currency,
      int index,
      decimal value,
      bool calculate = false)
    {
      // For system trade balance records, the value is first mirrored into the record's
      // OpeningBalance with calculate forced to false, so only the following base call can trigger
      // a calculation, and only when the caller asked for one.
      if (this.Record is SystemTradeBalancesRecord)
        ((SystemTradeBalancesRecord) this.Record).OpeningBalance.SetActualFromDialog(currency, index, value, false);
      base.SetActualFromDialog(currency, index, value, calculate);
    }
  }

  public class TradeDebtorsGrouped : DerivedBudgetData
  {
    public override Dalrilia.Common.Display Display => Dalrilia.Common.Display.FormulaProfit;

    public override bool IsBalance => true;

    /// <summary>
    /// Unlike TradeDebtors, the grouped row never has an opening value, whatever its record type.
    /// </summary>
    public override bool HasOpening => false;

    public TradeDebtorsGrouped(ForecastEntity parent)
      : base(parent)
    {
    }

    public TradeDebtorsGrouped(Node node)
      : base(node)
    {
    }
  }

  /// <summary>
  /// A balance row whose HasOpening is not overridden, so its opening value follows
  /// DerivedBudgetData.
  /// </summary>
  public class TradeDebtorsTax : DerivedBudgetData
  {
    public override Dalrilia.Common.Display Display => Dalrilia.Common.Display.FormulaProfit;

    public override bool IsBalance => true;

    public TradeDebtorsTax(ForecastEntity parent)
      : base(parent)
    {
    }

    public TradeDebtorsTax(Node node)
      : base(node)
    {
    }
  }
}
