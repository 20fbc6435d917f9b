/*
 * Holds the sale settings for a financed asset record. Each setter persists a changed value and,
 * unless the entity is loading, reruns AllocateAssetSold. That method clears the record's
 * AssetsSold and GainLossOnSale lists, writes the sale figure at the sale period according to
 * AssetSoldType, and records any gain or loss against the net asset to date. Finally it
 * recalculates the record, so these figures reach the rest of the forecast.
 */
namespace Dalrilia.Model
{
    using System.Data.SqlClient;
    using System.Linq.Expressions;

    using Dalrilia.Common;
    using Dalrilia.DataAccessLayer;

    public class AssetSoldDetails : ForecastEntity, IDbTable_AssetSoldDetails
    {
        private AssetSoldType _assetSoldType;

        private decimal _assetSoldAmount;

        /// <summary>
        /// The value -2 marks the period as not set; the getter then replaces it with the loan
        /// term.
        /// </summary>
        private int _assetSoldPeriodIndex = -2;

        private int _assetSoldDaysCredit;

        /// <summary>
        /// The cast throws InvalidCastException if the owning record is not a FinancedAssetRecord.
        /// </summary>
        public FinancedAssetRecord FinancedAsset => (FinancedAssetRecord)this.Record;

        public AssetSoldType AssetSoldType
        {
            get { return _assetSoldType; }

            set
            {
                if (_assetSoldType == value)
                    return;
                _assetSoldType = value;
                // The save runs before the IsLoading check, so values assigned during loading are
                // still passed to Save; only the reallocation is skipped.
                DalriliaDb.Save<AssetSoldType>(() => AssetSoldType);
                if (IsLoading)
                    return;
                AllocateAssetSold();
            }
        }

        public decimal AssetSoldAmount
        {
            get { return _assetSoldAmount; }

            set
            {
                if (_assetSoldAmount == value)
                    return;
                _assetSoldAmount = value;
                DalriliaDb.Save<decimal>(() => AssetSoldAmount);
                if (IsLoading)
                    return;
                AllocateAssetSold();
            }
        }

        public int AssetSoldPeriodIndex
        {
            get
            {
                // When the field is unset, or equals the drawdown period, the getter overwrites it
                // with LoanDetails.Term without calling Save. For example, with drawdown 0 and a
                // stored 0, the getter returns Term.
                if (_assetSoldPeriodIndex == -2 || _assetSoldPeriodIndex == FinancedAsset.LoanDetails.LoanDrawdownPeriodIndex)
                    _assetSoldPeriodIndex = FinancedAsset.LoanDetails.Term;
                return _assetSoldPeriodIndex;
            }

            set
            {
                // Values before the drawdown period are raised to it. For example, setting 3 with
                // drawdown 5 stores 5, which the getter then reports as Term.
                if (value < FinancedAsset.LoanDetails.LoanDrawdownPeriodIndex)
                    value = FinancedAsset.LoanDetails.LoanDrawdownPeriodIndex;
                if (_assetSoldPeriodIndex == value)
                    return;
                _assetSoldPeriodIndex = value;
                DalriliaDb.Save<int>(() => AssetSoldPeriodIndex);
                if (IsLoading)
                    return;
                AllocateAssetSold();
            }
        }

        public int AssetSoldDaysCredit
        {
            get { return _assetSoldDaysCredit; }

            set
            {
                if (_assetSoldDaysCredit == value)
                    return;
                _assetSoldDaysCredit = value;
                DalriliaDb.Save<int>(() => AssetSoldDaysCredit);
                if (IsLoading)
                    return;
                AllocateAssetSold();
            }
        }

        public AssetSoldDetails(ForecastEntity parent)
            : base(parent)
        {
        }

        public AssetSoldDetails(Node node)
            : base(node)
        {
        }

        private void ResetAssetSold()
        {
            FinancedAsset.AssetsSold.Reset();
            FinancedAsset.GainLossOnSale.Reset();
        }

        private void AllocateAssetSold()
        {
            decimal gainLoss = 0;
            decimal totalAssetToDate = 0;

            // Resetting first clears amounts left from an earlier period or sale type. With
            // NoAssetSold, both lists stay cleared and no recalculation runs.
            this.ResetAssetSold();
            if (AssetSoldType != AssetSoldType.NoAssetSold)
            {
                // The end of the range is exclusive. For example, sale period 3 sums the Asset
                // values at indexes -1, 0, 1 and 2.
                for (int periodIndex = -1; periodIndex < AssetSoldPeriodIndex; periodIndex++)
                {
                    totalAssetToDate += FinancedAsset.Asset[periodIndex];
                }

                switch (AssetSoldType)
                {
                    case AssetSoldType.UserEnteredAmount:
                        {
                            ((ValueList)FinancedAsset.AssetsSold)[AssetSoldPeriodIndex] = AssetSoldAmount;
                            // The gain or loss is the sale amount minus the net asset. For
                            // example, 10,000 sold against 8,000 gives 2,000 at the sale period. A
                            // zero result leaves GainLossOnSale empty.
                            gainLoss = AssetSoldAmount - this.CalculateNetAsset();
                            if (gainLoss != 0)
                                ((ValueList)FinancedAsset.GainLossOnSale)[AssetSoldPeriodIndex] = gainLoss;
                            break;
                        }

                    case AssetSoldType.AtBalloonPayment:
                        {
                            ((ValueList)FinancedAsset.AssetsSold)[AssetSoldPeriodIndex] = FinancedAsset.LoanDetails.BalloonPayment;
                            gainLoss = FinancedAsset.LoanDetails.BalloonPayment - this.CalculateNetAsset();
                            if (gainLoss != 0)
                                ((ValueList)FinancedAsset.GainLossOnSale)[AssetSoldPeriodIndex] = gainLoss;
                            break;
                        }

                    // The sale equals the asset accumulated before the sale period, so no gain or
                    // loss is written.
                    case AssetSoldType.TotalCostMinusDepreciation:
                        {
                            ((ValueList)FinancedAsset.AssetsSold)[AssetSoldPeriodIndex] = totalAssetToDate;
                            break;
                        }
                }

                // This recalculation runs only after a sale was written, so later readers see the
                // new AssetsSold and GainLossOnSale values.
                this.Record.Calculate(true);
            }
        }

        private decimal CalculateNetAsset()
        {
            decimal totalAssetToDate = 0;
            // The record is recalculated before summing, so this total reflects the state after
            // the sale amount was written. totalAssetToDate, by contrast, is summed before the
            // write.
            this.Record.Calculate(true);
            for (int periodIndex = -1; periodIndex < AssetSoldPeriodIndex; periodIndex++)
            {
                totalAssetToDate += FinancedAsset.Asset[periodIndex];
            }

            return totalAssetToDate;
        }

        /// <summary>
        /// Runs the allocation directly, without the IsLoading check that the setters apply.
        /// </summary>
        public void ForceRecalculationForDepreciation()
        {
            AllocateAssetSold();
        }
    }
}
