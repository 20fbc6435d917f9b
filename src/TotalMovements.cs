/*
 * Sums a bank account's transfers, receipts and payments into its total movement in cash actuals.
 * The parent must be a BankAccountRecord.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// Class to store the details of the total movements for a Bank Account.
    /// </summary>
    public class TotalMovements : SumBudgetData
    {
        public override ActualsMode ActualsMode => ActualsMode.Cash;
        public BankAccountRecord BankAccount => (BankAccountRecord)ParentEntity;
        public override bool IsConsolidation => false;
        /// <summary>
        /// A new array is built on every read from the bank account's current members. The list of
        /// data to subtract is null.
        /// </summary>
        public override BudgetData[] BudgetDataToSum => new BudgetData[]
        {
            BankAccount.BankTransferInOut,
            BankAccount.TotalReceipts,
            BankAccount.TotalPayments,
        };
        public override BudgetData[] BudgetDataToSubtract => null;

		public TotalMovements(BankAccountRecord parent) : base(parent)
		{
		}
		public TotalMovements(Node node) : base(node)
		{
		}
	}
}
