/*
 * Models wages as a what-if record in which gross wages drive net wages, PAYE and a transfer to
 * stock. Calculate computes net wages through the shared calculator, then spreads them into a
 * daily cash-flow payment series. CalculateGrossWages runs gross wages for every currency and
 * budget. CalculateNetProfitAfterTransfer rebuilds the transfer from this record's reference nodes
 * and subtracts it from net profit. The forecast's PAYE record is the only related system record.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Dalrilia.Model
{
    public class WagesRecord : WhatIfableRecord, Profitable, FormulaSelectable, ReceivableDerivable, ICanImportValuesFromClipboard,
        IWages, DailyCashFlowPaymentable
    {
        public override Display Display { get { return Display.Cashflow; } }
        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get
            {
                return new BudgetData[] { NetWages, PAYE, GrossWages, NetProfitAfterTransfer };
            }
        }
        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                return new BudgetData[] { NetWages, PAYE, GrossWages, Transfer, NetProfitAfterTransfer, DailyCashFlowPayment };
            }
        }
        public virtual IEnumerable<NodeType> ReceivableDerivationTypes { get { yield return NodeType.PayrollMethod_PAYE; } }
        
        /// <summary>
        /// Net profit for wages is gross wages, and gross wages are also what formulas and record
        /// lists read.
        /// </summary>
        public BudgetData NetProfit { get { return GrossWages; } }
        public BudgetData NetProfitAfterTransfer { get { return GetChild<NetCostsLessTransferToStock>(); } }
        public BudgetData Transfer { get { return GetChild<TransferToStock>(); } }
        public NetWages NetWages { get { return GetChild<NetWages>(); } }
        public PAYE PAYE { get { return GetChild<PAYE>(); } }
        public GrossWages GrossWages { get { return GetChild<GrossWages>(); } }
        public BudgetData FormulaData { get { return GrossWages; } }
        public BudgetData RecordListData { get { return GrossWages; } }
        internal override IEnumerable<SystemRecord> RelatedSystemRecords
        {
            get
            {
                yield return Forecast.PAYERecord;
            }
        }
        public BudgetData DailyCashFlowPayment { get { return GetChild<DailyCashFlowPayments>(); } }

        public WagesRecord(ForecastEntity parent) : base(parent) { }
        public WagesRecord(Node node) : base(node) { }

        public override void Calculate(Currency currency, Budget budget)
        {
            Calculator.CalculateNetWages(this, currency, budget);
            // The daily spread reads net wages, so it must run after CalculateNetWages.
            Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], NetWages[currency, budget], (int)DCFrequencyId, DayIndex, Display.Balancesheet);
        }
                
        public void CalculateGrossWages()
        {
            foreach (var c in Currencies)
                foreach (var f in Budgets)
                    Calculator.CalculateGrossWages(this, c, f);
        }
        public void CalculateNetProfitAfterTransfer(Currency currency, Budget budget)
        {   
            // Transfer is cleared first because each matching reference node adds into it.
            Transfer[currency, budget].Reset();
            foreach (Node node in GetReferenceNodes())
            {
                // A wages-percentage reference counts only when its record is a direct material,
                // direct labour or stock record. It adds gross wages converted from this record's
                // currency to the requested one, multiplied by the reference's percentage and
                // rounded.
                if (node.Entity is AsPercentageOfWages)
                {
                    if (node.ForecastEntity.Record.NodeType == NodeType.DirectMaterialRecord
                        || node.ForecastEntity.Record.NodeType == NodeType.DirectLabourRecord
                        || node.ForecastEntity.Record.NodeType == NodeType.StockRecord)
                    {
                        Percentages percentage = null;
                        percentage = ((AsPercentageOfWages)node.Entity).Percentage;
                        Derivable percentageAmount = new TempValueList(Forecast);
                        percentageAmount
                            .Copy(GrossWages)
                            .Multiply(Calculator.GetConverionRate(Currency, currency))
                            .Multiply(percentage)
                            .RoundValues();
                        Transfer[currency, budget].Add(percentageAmount);
                    }
                }

                // A net-wages transfer into a stock component or stock record adds that record's
                // AddToStock figures for the same currency and budget, converted at this record's
                // rate and rounded.
                if (node.Entity is TransferFromPnLNetWages
                    && node.ForecastEntity.Record is StockComponentRecord)
                {
                    Derivable transferAmount = new TempValueList(Forecast);
                    Derivable outputAmount = new TempValueList(Forecast);
                    outputAmount.Copy(((StockComponentRecord)node.ForecastEntity.Record).AddToStock[currency, budget]);
                    transferAmount.Copy(outputAmount)
                        .Multiply(Calculator.GetConverionRate(Currency, currency))
                        .RoundValues();
                    Transfer[currency, budget].Add(transferAmount);
                }
                if (node.Entity is TransferFromPnLNetWages
                    && node.ForecastEntity.Record is Stock) // stock
                {
                    Derivable transferAmount = new TempValueList(Forecast);
                    Derivable outputAmount = new TempValueList(Forecast);
                    outputAmount.Copy(((Stock)node.ForecastEntity.Record).AddToStock[currency, budget]);
                    transferAmount.Copy(outputAmount)
                        .Multiply(Calculator.GetConverionRate(Currency, currency))
                        .RoundValues();
                    Transfer[currency, budget].Add(transferAmount);
                }
            }

            // Once actuals have started, periods up to CurrentActualsIndex take net profit
            // unchanged, and later periods take net profit minus transfer. For example, with
            // actuals to index 2, period 2 shows gross wages and period 3 shows gross wages less
            // the transfer.
            if (Forecast.ActualsStarted && NetProfitAfterTransfer != null)
            {
                for (int i = 0; i <= Forecast.CurrentActualsIndex; i++)
                {
                    ((ValueList)NetProfitAfterTransfer)[i] = NetProfit[i];
                }
                for (int i = Forecast.CurrentActualsIndex + 1; i < Forecast.NumberOfPeriods; i++)
                {
                    ((ValueList)NetProfitAfterTransfer)[i] = NetProfit[i] - Transfer[i];
                }
            }

            // Sets net profit after transfer to net profit minus transfer for the requested
            // currency and budget.
            NetProfitAfterTransfer[currency, budget]
                .Deduct(NetProfit[currency, budget], Transfer[currency, budget]);
        }
    }
}
