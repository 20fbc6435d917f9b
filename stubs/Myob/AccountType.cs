// Stands in for MYOB.AccountRight.SDK.Contracts.Version2.GeneralLedger.AccountType from the
// MYOB.AccountRight.API.SDK package, which is not served here. The SDK's sixteen members in the
// SDK's order (values 0..15); src/AccountRightDatabase.cs names every one.

namespace MYOB.AccountRight.SDK.Contracts.Version2.GeneralLedger
{
    public enum AccountType
    {
        Bank,
        AccountReceivable,
        OtherCurrentAsset,
        FixedAsset,
        OtherAsset,
        CreditCard,
        AccountsPayable,
        OtherCurrentLiability,
        LongTermLiability,
        OtherLiability,
        Equity,
        Income,
        CostOfSales,
        Expense,
        OtherIncome,
        OtherExpense,
    }
}
