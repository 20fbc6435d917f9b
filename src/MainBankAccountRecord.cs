/*
 * Main bank account: a BankAccountRecord that cannot be deleted or change currency and offers no
 * record options. BankTransferInOut is hidden with new and reads the TotalBankTransferInOut child,
 * so code typed as BankAccountRecord still sees the base child. CalculateWithoutFactoring is read
 * by the base Calculate to choose the second-pass flag for bank interest.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class MainBankAccountRecord : BankAccountRecord, IFlagCalculationNeeded
    {

        public bool NeedsToCalculate { get; set; }

        public bool CalculateWithoutFactoring { get; set; }
        public override bool CanChangeCurrency => false;
        public override bool CanDelete => false;

        public override IEnumerable<Option> RecordOptions => new Option[0];

        private BudgetData _bankTransferInOut;
        public new BudgetData BankTransferInOut
        {
            get => GetChild<TotalBankTransferInOut>();
            set => _bankTransferInOut = value;
        }

        public MainBankAccountRecord(ForecastEntity parent) : base(parent)
        {
        }
        public MainBankAccountRecord(Node node) : base(node)
        {
        }

        /// <summary>
        /// The base InitOpenings already reads these four children, so these reads find them in the
        /// child cache.
        /// </summary>
        internal override void InitOpenings()
        {
            base.InitOpenings();
            BankBalance.FakeInit();
            InterestBalance.FakeInit();
            BankCreditInterest.FakeInit();
            BankOverdraftInterest.FakeInit();
        }
    }
}
