/*
 * Loan details for a financed asset, whose parent entity must be a FinancedAssetRecord. It labels
 * the balance as asset cost, allows a deposit payment and displays as a payment.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class FinancedAssetDetails : LoanDetails
    {
        public FinancedAssetRecord FinancedAsset => (FinancedAssetRecord)ParentEntity;
        public override string LoanBalanceLabel => "Asset Cost";
        public override bool CanHaveDepositPayment => true;        
        public override Display Display => Display.Payment;

        public override int LoanDrawdownPeriodIndex
        {
            get => base.LoanDrawdownPeriodIndex;
            set
            {
                base.LoanDrawdownPeriodIndex = value;
                // Keeps the sale period no earlier than the drawdown: moving the drawdown to
                // period 5 while the sale sits at period 3 moves the sale to 5. The check does not
                // run while loading, so stored values stay as they were saved.
                if (!IsLoading && FinancedAsset.AssetSoldDetails.AssetSoldPeriodIndex < value)
                    FinancedAsset.AssetSoldDetails.AssetSoldPeriodIndex = value;
            }
        }

        public FinancedAssetDetails(ForecastEntity parent) : base(parent)
        {
        }
        public FinancedAssetDetails(Node node) : base(node)
        {
        }
    }
}
