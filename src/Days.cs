using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// Days input data class.
    /// </summary>
    public class Days : InputData
    {
        #region Properties

        public override InputDataBase InputDataBase
        {
            get { return InputDataBase.Balance; }
        }

        public override InputDataUnit InputDataUnit
        {
            get { return InputDataUnit.Days; }
        }

        public override decimal DefaultValue
        {
            // Defaults to the days in the first period.
            get { return Forecast.Periods[0].DaysPerPeriod; }
        }

        public override bool HasTotal
        {
            get { return false; }
        }

        /// <summary>
        /// A negative number of days cannot be entered.
        /// </summary>
        public override bool AllowNegativeEntry
        {
            get { return false; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent"></param>
        public Days(ForecastEntity parent) : base(parent) {}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="node"></param>
        public Days(Node node) : base(node) {}
        #endregion

        /// <summary>
        /// After the base setup, loads the default days from settings according to the budget
        /// data: payment days for payments, receipt days for receipts, days on hand for cash.
        /// Other types keep the base default.
        /// </summary>
        protected override void Init() {
            base.Init();

            if (BudgetData != null)
            {

                if (BudgetData.NodeType == NodeType.GrossPayments
                    || BudgetData.NodeType == NodeType.GrossPaymentsGrouped)
                {
                   Copy(Forecast.Settings.ParameterDefaultsPaymentsDaysCredit);
                }
                else if (BudgetData.NodeType == NodeType.GrossReceipts
                    || BudgetData.NodeType == NodeType.GrossReceiptsGrouped)
                {
                    Copy(Forecast.Settings.ParameterDefaultsReceiptsDaysCredit);
                }
                else if (BudgetData.NodeType == NodeType.CashBalance)
                {
                    Copy(Forecast.Settings.ParameterDefaultsDaysOnHand);
                }
            }
        }
    }
}
