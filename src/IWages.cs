/*
 * Groups a Forecast with its wage parts and a Transfer series, plus a parameterless gross-wage
 * calculation and a calculation that needs a Currency and a Budget.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public interface IWages
    {
        Forecast Forecast { get; }
        NetWages NetWages { get; }
        PAYE PAYE { get; }
        GrossWages GrossWages { get; }
        BudgetData Transfer { get; }

        void CalculateGrossWages();
        void CalculateNetProfitAfterTransfer(Currency currency, Budget budget);
    }
}
