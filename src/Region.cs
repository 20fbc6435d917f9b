/*
 * A Region entity holds a locale's names and its default sales tax, depreciation, allowance,
 * credit-day and stock-day settings. Each setter returns early when the value has not changed;
 * otherwise it stores the field and persists only that property by passing a property expression
 * to DalriliaDb.Save. The RegionInfo setter fills Name, ShortName and NativeName in one call. The
 * tax-rate, currency, pension, national insurance, retention and income-tax collections are looked
 * up by type among the entity's children each time they are read.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
  public class Region : ForecastEntity, IDbTable_Region, IDbNodeId, IDbTable
  {
    private string _shortName;
    private string _nativeName;
    private SalesTaxScheme _defaultSalesTaxScheme;
    private NodeType _defaultSalesTaxPayment;
    private NodeType _defaultDepreciationMethod;
    private decimal _defaultPersonalAllowanceLimit;
    /// <summary>
    /// The decimal constructor gives 5 with a scale of 1, which is 0.5.
    /// </summary>
    private decimal _defaultAllowanceDeminishingRate = new decimal(5, 0, 0, false, 1);
    /// <summary>
    /// 25 with a scale of 2, which is 0.25.
    /// </summary>
    private decimal _defaultDepreciationPercent = new decimal(25, 0, 0, false, 2);
    private int _defaultReceiptsDaysCredit;
    private int _defaultPaymentsDaysCredit;
    private int _defaultStockOnHandDays;

    /// <summary>
    /// This property is write-only. Setting it updates three properties, and each of those saves
    /// itself, so up to three separate saves can result. The gd-GB region is named Scotland; every
    /// other region takes its English name.
    /// </summary>
    public System.Globalization.RegionInfo RegionInfo
    {
      set
      {
        this.Name = value.Name == "gd-GB" ? "Scotland" : value.EnglishName;
        this.ShortName = value.Name;
        this.NativeName = value.NativeName;
      }
    }

    public string ShortName
    {
      get => this._shortName;
      set
      {
        // The double negation reduces to value equality, so assigning the same text again, or null
        // over null, returns without saving.
        if (!(this._shortName != value))
          return;
        this._shortName = value;
        // The lambda tells Save which property to persist; it is the same pattern used by every
        // setter in this class.
        DalriliaDb.Save<string>(() => this.ShortName, false);
      }
    }

    public string NativeName
    {
      get => this._nativeName;
      set
      {
        // Same change guard as ShortName: an equal string skips the save.
        if (!(this._nativeName != value))
          return;
        this._nativeName = value;
        DalriliaDb.Save<string>(() => this.NativeName, false);
      }
    }

    public SalesTaxScheme DefaultSalesTaxScheme
    {
      get => this._defaultSalesTaxScheme;
      set
      {
        // An unchanged value skips both the assignment and the database save.
        if (this._defaultSalesTaxScheme == value)
          return;
        this._defaultSalesTaxScheme = value;
        DalriliaDb.Save<SalesTaxScheme>(() => this.DefaultSalesTaxScheme, false);
      }
    }

    public NodeType DefaultSalesTaxPayment
    {
      get => this._defaultSalesTaxPayment;
      set
      {
        if (this._defaultSalesTaxPayment == value)
          return;
        this._defaultSalesTaxPayment = value;
        DalriliaDb.Save<NodeType>(() => this.DefaultSalesTaxPayment, false);
      }
    }

    public NodeType DefaultDepreciationMethod
    {
      get => this._defaultDepreciationMethod;
      set
      {
        if (this._defaultDepreciationMethod == value)
          return;
        this._defaultDepreciationMethod = value;
        DalriliaDb.Save<NodeType>(() => this.DefaultDepreciationMethod, false);
      }
    }

    public decimal DefaultPersonalAllowanceLimit
    {
      get => this._defaultPersonalAllowanceLimit;
      set
      {
        if (this._defaultPersonalAllowanceLimit == value)
          return;
        this._defaultPersonalAllowanceLimit = value;
        DalriliaDb.Save<decimal>(() => this.DefaultPersonalAllowanceLimit, false);
      }
    }

    public decimal DefaultAllowanceDeminishingRate
    {
      get => this._defaultAllowanceDeminishingRate;
      set
      {
        // The default of 0.5 set in the field initializer is not saved until a different value is
        // assigned.
        if (this._defaultAllowanceDeminishingRate == value)
          return;
        this._defaultAllowanceDeminishingRate = value;
        DalriliaDb.Save<decimal>(() => this.DefaultAllowanceDeminishingRate, false);
      }
    }

    public decimal DefaultDepreciationPercent
    {
      get => this._defaultDepreciationPercent;
      set
      {
        if (this._defaultDepreciationPercent == value)
          return;
        this._defaultDepreciationPercent = value;
        // The default of 0.25 from the field initializer is used until this setter changes it, and
        // only a change is persisted.
        DalriliaDb.Save<decimal>(() => this.DefaultDepreciationPercent, false);
      }
    }

    public int DefaultReceiptsDaysCredit
    {
      get => this._defaultReceiptsDaysCredit;
      set
      {
        if (this._defaultReceiptsDaysCredit == value)
          return;
        this._defaultReceiptsDaysCredit = value;
        DalriliaDb.Save<int>(() => this.DefaultReceiptsDaysCredit, false);
      }
    }

    public int DefaultPaymentsDaysCredit
    {
      get => this._defaultPaymentsDaysCredit;
      set
      {
        if (this._defaultPaymentsDaysCredit == value)
          return;
        this._defaultPaymentsDaysCredit = value;
        DalriliaDb.Save<int>(() => this.DefaultPaymentsDaysCredit, false);
      }
    }

    public int DefaultStockOnHandDays
    {
      get => this._defaultStockOnHandDays;
      set
      {
        if (this._defaultStockOnHandDays == value)
          return;
        this._defaultStockOnHandDays = value;
        DalriliaDb.Save<int>(() => this.DefaultStockOnHandDays, false);
      }
    }

    /// <summary>
    /// Both labels are built by Localization from this region; no label is stored on the entity
    /// itself.
    /// </summary>
    public override string LocalizedLabel => Localization.GetLocalizedLabel(this, null);

    public override string EnglishLabel => Localization.GetEnglishLabel(this);

    /// <summary>
    /// These child lookups are not cached, so each read calls GetChild again.
    /// </summary>
    public SalesTaxRateCollection SalesTaxRateCollection => this.GetChild<SalesTaxRateCollection>();

    public CurrencyCollection CurrencyCollection => this.GetChild<CurrencyCollection>();

    public PensionSchemeCollection PensionSchemeCollection => this.GetChild<PensionSchemeCollection>();

    public NationalInsuranceSchemeCollection NationalInsuranceSchemeCollection => this.GetChild<NationalInsuranceSchemeCollection>();

    public ContractRetentionSchemeCollection ContractRetentionSchemeCollection => this.GetChild<ContractRetentionSchemeCollection>();

    public IncomeTaxRateBanding IncomeTaxRateBanding => this.GetChild<IncomeTaxRateBanding>();

    public Region(ForecastEntity parent)
      : base(parent)
    {
    }

    public Region(Node node)
      : base(node)
    {
    }
  }
}
