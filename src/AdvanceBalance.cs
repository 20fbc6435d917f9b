/*
 * Budget data for an advance balance, kept in both financial and cash actuals and displayed as its
 * record is displayed. It lists the node types that may derive it and the sub-types it offers;
 * which advance sub-type it offers depends on the forecast's debtor factoring setting.
 */
using Dalrilia.Common;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class AdvanceBalance : BudgetData
    {
        public override ActualsMode ActualsMode => ActualsMode.FinancialAndCash;
        public override Display Display => Record.Display;
        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get
            {
                yield return NodeType.ManuallyEntered;
                yield return NodeType.BalanceRetention;
                yield return NodeType.AsPercentageOfAllTradeDebtors;
                yield return NodeType.GoodsAndServicesTax;
                yield return NodeType.SubForecast;
            }
        } 
        public override IEnumerable<NodeType> ValidDerivationSubTypes 
        { 
            get
            {
                // Only one of the two advance sub-types is offered, chosen by whether the forecast
                // settings factor the debtors balance. Both retention sub-types are offered in
                // either case.
                if (Forecast.Settings.IsFactoringDebtorsBalance) yield return NodeType.DebtorsInvoicesFactotingAdvance;
                else yield return NodeType.AdvancePayment;
                yield return NodeType.BalanceRetentionInvoice;
                yield return NodeType.BalanceRetentionCreditNote; 
            }
        }
        public override NodeType DerivationSubTypeDisplayFor => NodeType.AdvancePayment;
        public override NodeType DerivationSubTypeDisplayForValueList => NodeType.CreditorsPaymentDiscountAmountValueList;

        public AdvanceBalance(ForecastEntity parent) : base(parent)
        {
        }

        public AdvanceBalance(Node node) : base(node)
        {
        }
    }
}
