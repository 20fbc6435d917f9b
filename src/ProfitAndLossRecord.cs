/*
 * System record for profit and loss, showing net profit before interest and tax and net profit
 * before tax, with the full breakdown from sales to loan interest in the longer list.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class ProfitAndLossRecord : SystemRecord, FormulaSelectable
    {
        public override bool RecalOnConsolidation => true;
        public override Display Display => Display.ClosingBalance;

        public override IEnumerable<BudgetData> DisplayedBudgetData => new BudgetData[] {
            GetChild<NetProfitBeforeInterestAndTax>(), GetChild<NetProfitBeforeTax>()  };

        public override IEnumerable<BudgetData> MoreDisplayedBudgetData => new BudgetData[] {
            GetChild<TotalSales>(), GetChild<TotalCosts>(), GetChild<TotalOverheads>(), GetChild<TotalOtherCosts>(),
            GetChild<TotalOtherIncome>(), GetChild<NetProfitBeforeInterestAndTax>(), GetChild<TotalBankInterestReceived>(),
            GetChild<TotalBankOverdraftInterest>(), GetChild<TotalLoanInterest>(), GetChild<NetProfitBeforeTax>() };

        /// <summary>
        /// Net profit before tax is the value formula selection reads from this record.
        /// </summary>
        public BudgetData FormulaData => GetChild<NetProfitBeforeTax>();

        public ProfitAndLossRecord(ForecastEntity parent) : base(parent)
        {
        }
        public ProfitAndLossRecord(Node node) : base(node)
        {
        }
    }
}
