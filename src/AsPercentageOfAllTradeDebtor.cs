/*
 * Computes a percentage of trade debtors. It recalculates the trade debtors record, takes
 * receivable invoices less gross cash flow, and scales that by Percentage. Periods after the
 * current actuals index are then recomputed against the fixed opening debtor balance, and the
 * budget data is rounded. It offers no derivation options.
 */
using Dalrilia.DataAccessLayer;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public class AsPercentageOfAllTradeDebtor : AsPercentageOfSelectableQueryData<AllTradeDebtors>
    {
        public AsPercentageOfAllTradeDebtor(ForecastEntity parent)
            : base(parent)
        {
        }

        public AsPercentageOfAllTradeDebtor(Node node)
            : base(node)
        {
        }

        public DefaultCalculateAsBalance CalculateFromBankBalanceOption { get { return this.GetChild<DefaultCalculateAsBalance>(); } }	

        public override IEnumerable<Option> DerivationOptions
        {
            get
            {
                yield break;
            }
        }

        protected override int ResultSign
        {
            get { return base.ResultSign; }
        }

        protected override int InputSign
        {
            get { return base.ResultSign; }
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            // The trade debtors record is recalculated first, so the opening balance, invoices and
            // cash flow read below are current.
            Forecast.TradeDebtorsRecord.Calculate(true);

            decimal balance = Forecast.TradeDebtorsRecord.OpeningBalance[currency, budget][-1];
            Derivable debtors = Forecast.TradeDebtorsRecord.ReceivableInvoices[currency, budget].Subtract(Forecast.TradeDebtorsRecord.GrossCashFlow[currency, budget]);
            this.BudgetData[currency, budget].Copy(debtors.Multiply(Percentage));

            // Actual periods keep debtors times percentage. Later periods add the opening balance
            // and negate, so with a balance of 5000, debtors[i] of 200 and Percentage[i] of 0.1
            // the value is -520.
            for (int i = Forecast.CurrentActualsIndex + 1; i <= debtors.EndIndex; i++)
            {
                this.BudgetData[currency, budget][i] = -(debtors[i] + balance) * Percentage[i];
            }
            
            this.BudgetData.RoundValues();
        }
    }
}
