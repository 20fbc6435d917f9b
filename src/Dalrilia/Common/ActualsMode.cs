using System;

namespace Dalrilia.Common
{
  /// <summary>
  /// How a list of values treats actuals. Modes below ReceiptsAndPayments are calculated from the
  /// first data period even once actuals have started; the others start after the actuals period.
  /// </summary>
  [Flags]
  public enum ActualsMode
  {
    None = 0,
    Hidden = 1 << 0,
    Deriving = 1 << 1,
    ReadOnly = 1 << 2,
    Derived = 1 << 3,
    Duplicate = 1 << 4,
    AlwaysBudgeted = 1 << 5,
    ForecastLocked = 1 << 6,
    AmountInBalanceMonth = 1 << 7,
    Movement = 1 << 8,
    Units = 1 << 9,
    RetainedEarnings = 1 << 10,
    ReceiptsAndPayments = 1 << 11,
    Input = 1 << 12,
    InputForecast = 1 << 13,
    EnterAllActuals = 1 << 14,
    AlwaysActual = 1 << 15,
    ActualsReconciled = 1 << 16,
    Accrual = 1 << 17,
    Cash = 1 << 18,
    FinancialAndCash = 1 << 19,
    FinancialOnly = 1 << 20,
    Split = 1 << 21,
    Gross = 1 << 22,
    Net = 1 << 23,
    Cost = 1 << 24,
    Debit = 1 << 25,
  }
}
