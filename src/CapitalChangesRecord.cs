/*
 * Routes a capital movement's ReceiptsPayments series, per currency and budget, into capital or
 * retained-earnings cash and transfer series according to the derivation chosen on that series.
 * Calculate does this routing first and then spreads the capital payments and receipts into daily
 * cash-flow series. The display properties choose which child series are shown, and the forecast's
 * capital system record is reported as the related system record.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model;

public class CapitalChangesRecord : AddableRecord, DailyCashFlowReceiptable, DailyCashFlowPaymentable
{
    public override Display Display => Display.Primary;
    public override bool CanChangeBankAccount => true;
    public override IEnumerable<BudgetData> DisplayedBudgetData => new[] { ReceiptsPayments };
    public override IEnumerable<BudgetData> MoreDisplayedBudgetData =>
        new[] { ReceiptsPayments, CapitalReceiptsPayments.GetChild<Receipts>(), CapitalReceiptsPayments.GetChild<Payments>(),
            CapitalCashInOut.GetChild<PositiveView>(), CapitalCashInOut.GetChild<NegativeView>(),
            CapitalTransferInOut.GetChild<PositiveView>(), CapitalTransferInOut.GetChild<NegativeView>(),
            RECashInOut.GetChild<PositiveView>(), RECashInOut.GetChild<NegativeView>(),
            RETransferInOut.GetChild<PositiveView>(), RETransferInOut.GetChild<NegativeView>(),
            DailyCashFlowReceipt, DailyCashFlowPayment };

    public virtual BudgetData ReceiptsPayments => GetChild<ReceiptsPayments>();
    public virtual BudgetData CapitalReceiptsPayments => GetChild<CapitalReceiptsPayments>();
    public virtual BudgetData CapitalTransferInOut => GetChild<CapitalTransferInOut>();
    public virtual DerivedBudgetData CapitalCashInOut => GetChild<CapitalCashInOut>();
    public virtual DerivedBudgetData RECashInOut => GetChild<RECashInOut>();
    public virtual DerivedBudgetData RETransferInOut => GetChild<RETransferInOut>();
    /// <summary>
    /// Yields the forecast's capital system record and nothing else.
    /// </summary>
    internal override IEnumerable<SystemRecord> RelatedSystemRecords
    {
        get
        {
            yield return Forecast.CapitalRecord;
        }
    }

    public BudgetData Payments => CapitalReceiptsPayments.GetChild<Payments>();
    public BudgetData Receipts => CapitalReceiptsPayments.GetChild<Receipts>();
    public virtual BudgetData DailyCashFlowPayment => GetChild<DailyCashFlowPayments>();
    public virtual BudgetData DailyCashFlowReceipt => GetChild<DailyCashFlowReceipts>();

    public CapitalChangesRecord(ForecastEntity parent) : base(parent) { }
    public CapitalChangesRecord(Node node) : base(node) { }

    public override void Calculate(Currency currency, Budget budget)
    {
        // ReceiveToCapital counts the amounts both as capital receipts/payments and as capital
        // cash; the transfer and retained-earnings series are reset so nothing from an earlier
        // derivation remains. With a derivation other than the three handled here, none of these
        // series are touched.
        if (ReceiptsPayments.Derivation is ReceiveToCapital)
        {
            CapitalReceiptsPayments[currency, budget].Copy(ReceiptsPayments[currency, budget]);
            CapitalCashInOut[currency, budget].Copy(ReceiptsPayments[currency, budget]);
            CapitalTransferInOut[currency, budget].Reset();
            RECashInOut[currency, budget].Reset();
            RETransferInOut[currency, budget].Reset();
        }
        else if (ReceiptsPayments.Derivation is ReceiveToRetainedEarnings)
        {
            // ReceiveToRetainedEarnings keeps the capital receipts/payments but moves the cash
            // side to retained earnings instead of capital.
            CapitalReceiptsPayments[currency, budget].Copy(ReceiptsPayments[currency, budget]);
            RECashInOut[currency, budget].Copy(ReceiptsPayments[currency, budget]);
            CapitalTransferInOut[currency, budget].Reset();
            CapitalCashInOut[currency, budget].Reset();
            RETransferInOut[currency, budget].Reset();
        }
        else if (ReceiptsPayments.Derivation is TransferToCapital)
        {
            // TransferToCapital moves no cash: the capital transfer takes the amounts, the
            // retained-earnings transfer takes them negated, and every cash series,
            // CapitalReceiptsPayments included, is reset.
            CapitalTransferInOut[currency, budget].Copy(ReceiptsPayments[currency, budget]);
            // Copy returns the target series, so Multiply(-1) negates it; e.g. a transfer of 500
            // shows +500 in the capital transfer and -500 in the retained-earnings transfer.
            RETransferInOut[currency, budget].Copy(ReceiptsPayments[currency, budget]).Multiply(-1);
            CapitalCashInOut[currency, budget].Reset();
            RECashInOut[currency, budget].Reset();
            CapitalReceiptsPayments[currency, budget].Reset();
        }

        // Payments and Receipts are children of CapitalReceiptsPayments, so they carry whatever
        // the branch above left there. The record's frequency and day index spread them, with
        // payments shown as Display.Secondary and receipts as Display.Reverse.
        Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], Payments.Values, (int)DCFrequencyId, DayIndex, Display.Secondary);
        Calculator.CalculateDailyCashFlow(DailyCashFlowReceipt[currency, budget], Receipts.Values, (int)DCFrequencyId, DayIndex, Display.Reverse);
    }
}
