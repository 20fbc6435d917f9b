/*
 * Computes an amount as a percentage of trade debtors, in one of two ways chosen by the node type.
 * For the custom balance multiplier type, it weights the trade debtors record's trade balance by
 * Percentage, ResultSign and any what-if multiplier. It can optionally running-total that result,
 * then hands it to Calculator.CalculateBudgetResult. For every other type, it applies receivable
 * invoices less cash flow against the opening debtor balance and rounds the budget data. The
 * CalculateFromBankBalance option is offered only for the custom type.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    public class AsPercentageOfAllTradeDebtors : AsPercentageOfBalanceQueryData<AllTradeDebtors>
    {
        public AsPercentageOfAllTradeDebtors(ForecastEntity parent)
            : base(parent)
        {
        }

        public AsPercentageOfAllTradeDebtors(Node node)
            : base(node)
        {
        }
        public DefaultCalculateAsBalance CalculateFromBankBalanceOption { get { return this.GetChild<DefaultCalculateAsBalance>(); } }	

        public override IEnumerable<Option> DerivationOptions
        {
            get
            {
                // Only the custom balance multiplier node type exposes the bank balance option;
                // every other type yields no options.
                if (this.BudgetData.NodeType == NodeType.AllTradeDebtorsBalanceMultiplierCustom)
                {
                    yield return CalculateFromBankBalanceOption;
                }
                else
                    yield break;
            }
        }

        protected override int ResultSign
        {
            get { return base.ResultSign; }
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            if (this.BudgetData.NodeType == NodeType.AllTradeDebtorsBalanceMultiplierCustom)
            {
                Derivable tradeBalance = new TempValueList(this.Forecast.TradeDebtorsRecord.TradeBalance[currency, budget]);
                tradeBalance.Multiply(Percentage).Multiply(ResultSign);

                // The what-if multiplier applies only when both the budget and the owning record
                // are what-ifable.
                if (budget.IsWhatIfable && this.Record.IsWhatIfable)
                {
                    tradeBalance.Multiply((this.Record as WhatIfable).TotalWhatIfMultiplier[budget]);
                }

                if (this.CalculateFromBankBalanceOption.IsSelected)
                {
                    // With the option selected, the already weighted values are running-totalled
                    // from index -1 before replacing tradeBalance.
                    Derivable sum = new TempValueList(this.Sum);
                    // The running total is seeded from index -1, scaled by the first period's
                    // percentage and ResultSign. For example, 1000 × 0.1 × -1 gives -100, and each
                    // period then adds its own weighted value.
                    decimal val = tradeBalance[-1] * Percentage[tradeBalance.StartIndex] * ResultSign;
                    for (int i = this.Sum.StartIndex; i <= this.Sum.EndIndex; i++)
                    {
                        val = val + tradeBalance[i];
                        sum[i] = val;
                    }
                    tradeBalance.Copy(sum);
                }
                Calculator.CalculateBudgetResult(this.BudgetData, currency, budget, tradeBalance.RoundValues());
            }
            else
            {

                Forecast.TradeDebtorsRecord.Calculate(true);

                decimal balance = Forecast.TradeDebtorsRecord.OpeningBalance[currency, budget][-1];
                Derivable debtors = Forecast.TradeDebtorsRecord.ReceivableInvoices[currency, budget].Subtract(Forecast.TradeDebtorsRecord.GrossCashFlow[currency, budget]);
                this.BudgetData[currency, budget].Copy(debtors.Multiply(Percentage));

                // From the period after the current actuals index onward, the fixed opening
                // balance is added to each period's debtors before weighting and negating.
                for (int i = Forecast.CurrentActualsIndex + 1; i <= debtors.EndIndex; i++)
                {
                    this.BudgetData[currency, budget][i] = -(debtors[i] + balance) * Percentage[i];
                }

                if (this.BudgetData.NodeType == NodeType.AllTradeDebtorsBalanceMultiplierCustom)
                {
                    for (int i = debtors.StartIndex; i <= debtors.EndIndex; i++)
                    {
                        this.BudgetData[currency, budget][i] = this.BudgetData[currency, budget][i] * ResultSign;
                    }
                }
                this.BudgetData.RoundValues();
            }
        }
    }
}
