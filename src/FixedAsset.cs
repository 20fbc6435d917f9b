/*
 * Exposes six read-only BudgetData series: added and sold amounts, each with a gross variant, plus
 * trade creditor and debtor series.
 */
namespace Dalrilia.Model
{
    public interface FixedAsset
    {
        BudgetData AssetsAdded { get; }
        BudgetData GrossAssetsAdded { get; }
        BudgetData AssetsSold { get; }
        BudgetData GrossAssetsSold { get; }
        BudgetData TradeCreditors { get; }
        BudgetData TradeDebtors { get; }
    }
}
