namespace Dalrilia.Common
{
  // The setting enums of the model. Values are stored in the database as integers: keep them stable.

  public enum InputDataUnit { None, Currency, Days, Monetary, Percent, Percentage, Profile, Rate, Units, Unspecified, Value }

  public enum InputDataBase { Automatic, Balance, Base12, Income, Percentage }

  public enum InvoicesAllocationMethod { AggregateBalanceOnFirstMonth, Payable, Round_Up_Periods }

  public enum SeriesType { Line, Bar, Area }

  public enum WeekendPaymentDay { Nextbusinessday }

  public enum SoftwareIntegrationType { None, B1, Sage200, MyobAccountRight, Sage300, MyObExo, MyObAdvanced, Xero, MyobAccountRightLive }

  /// <summary>Option items come from Enum.GetValues, indexed by value: keep 0, 1, 2… in order.</summary>
  public enum SalesTaxScheme { Exclusive, Invoice }

  /// <summary>Month of the year, 0 = January; the names are label keys.</summary>
  public enum Month { January, February, March, April, May, June, July, August, September, October, November, December }

  /// <summary>Days counted per period. The default (Month) takes each period's own days.</summary>
  public enum NumberOfDays { Month, CalendarDays, CalendarWorkingDays, WorkingDays, OneDays, ThreeDays }

  public enum ConsolidationType { Name = 0, GLCode = 1 }

  public enum ForecastStatus { }

  public enum AssetSoldType { NoAssetSold, UserEnteredAmount, AtBalloonPayment, TotalCostMinusDepreciation }

  public enum InterestMethod { AmountDividedBy12, Daily }

  public enum CourtesyMessageSource { ConfigurationFile }

  public enum HorizontalPlacement { Left, Right }

  public enum ShowLoanBalances { BeforeBottomRows, After, ShowOverdueBalances }

  public enum StockOnHandCostPerUnitMonthTiming { MonthOfTransaction, ToMonth, FromMonth, Budgie, GBers4 }

  /// <summary>Which values a formula operand takes; the default takes them all.</summary>
  public enum IncludeType { All, NegativeOnly, PositiveOnly }

  public enum SelectionDirection { Across, Vertical }

  public enum PaymentTiming { EndOfPeriod, BeginingOfPeriod }

  public enum InterestType { CompoundAndCapitalIn, CompoundAndCapitalOut, Simple, ZeroCouponBond }

  /// <summary>Daily cash flow frequency: the calculator steps 4 as a month.</summary>
  public enum DCFrequency { Month = 4 }

  public enum UserType { None, Admin, NonAdmin }

  public enum AmendDataFrom { AmendDataFromLastYear }

  public enum TaxCalculatingPosition { OnPayment = 0, InLoanBalance = 1 }
}
