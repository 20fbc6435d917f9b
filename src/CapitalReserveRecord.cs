/*
 * Keeps a capital reserve balance that is fed by transfers in and reduced by capital
 * receipts/payments. Calculate first routes TransferInOut to the capital or retained-earnings
 * transfer series according to its derivation. It then works out the CapitalReserves series. In a
 * rolling budget after actuals have started, actual reserve values are split back into transfer
 * and receipts/payments, and only later periods are recomputed as transfer minus
 * receipts/payments; otherwise Deduct builds the whole series. Daily cash flow for payments and
 * receipts comes last.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model;

public class CapitalReserveRecord : AddableRecord, DailyCashFlowReceiptable, DailyCashFlowPaymentable
{
    public override Display Display => Display.All;
    public override bool CanChangeBankAccount => true;
    /// <summary>
    /// The main view shows the transfer, the opposite view of capital receipts/payments and the
    /// resulting reserve balance.
    /// </summary>
    public override IEnumerable<BudgetData> DisplayedBudgetData => new[] { TransferInOut, CapitalReceiptsPayments.GetChild<OppositeView>(), CapitalReserves };
    public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        => new[] {   TransferInOut,  CapitalTransferInOut.GetChild<PositiveView>(), CapitalTransferInOut.GetChild<NegativeView>(),
                     RETransferInOut.GetChild<PositiveView>(), RETransferInOut.GetChild<NegativeView>(),
                     CapitalReceiptsPayments.GetChild<OppositeView>(), CapitalReceiptsPayments.GetChild<Payments>(), CapitalReceiptsPayments.GetChild<Receipts>(),

                    CapitalReserves, DailyCashFlowReceipt, DailyCashFlowPayment};

    public virtual BudgetData TransferInOut => GetChild<TransferInOut>();
    public virtual BudgetData CapitalReceiptsPayments => GetChild<CapitalReceiptsPayments>();
    public BudgetData Payments => CapitalReceiptsPayments.GetChild<Payments>();
    public BudgetData Receipts => CapitalReceiptsPayments.GetChild<Receipts>();
    public virtual BudgetData CapitalTransferInOut => GetChild<CapitalTransferInOut>();
    public virtual BudgetData RETransferInOut => GetChild<RETransferInOut>();
    public virtual BudgetData CapitalReserves => GetChild<CapitalReserves>();
    internal override IEnumerable<SystemRecord> RelatedSystemRecords
    {
        get
        {
            yield return Forecast.CapitalRecord;
        }
    }
    public virtual BudgetData DailyCashFlowPayment => GetChild<DailyCashFlowPayments>();
    public virtual BudgetData DailyCashFlowReceipt => GetChild<DailyCashFlowReceipts>();
    
    /// <summary>
    /// Runs the base opening set-up before the bank account and reserve set-up specific to this
    /// record.
    /// </summary>
    internal override void InitOpenings()
    {
        base.InitOpenings();
        _ = BankAccount; // makes sure the Bank Account is initialised
        CapitalReserves.FakeInit();
    }
    public CapitalReserveRecord(ForecastEntity parent) : base(parent) { }
    public CapitalReserveRecord(Node node) : base(node) { }

    public override void Calculate(Currency currency, Budget budget)
    {
        // Only the transfer series for the chosen source receives the amounts, and the other is
        // reset; any other derivation leaves both unchanged.
        if (TransferInOut.Derivation is TransferInFromCapital)
        {
            CapitalTransferInOut[currency, budget].Copy(TransferInOut[currency, budget]);
            RETransferInOut[currency, budget].Reset();
        }
        else if (TransferInOut.Derivation is TransferInFromRetainedEarnings)
        {
            RETransferInOut[currency, budget].Copy(TransferInOut[currency, budget]);
            CapitalTransferInOut[currency, budget].Reset();
        }

        if (Forecast.ActualsStarted && budget is RollingBudget)
        {
            // Each actual period's reserve value is split by sign. A negative value goes to
            // TransferInOut unchanged, a positive one goes to CapitalReceiptsPayments negated, and
            // zero clears both. E.g. an actual of 200 gives receipts/payments -200 and transfer 0,
            // so transfer minus receipts/payments returns 200; -150 gives transfer -150 and
            // returns -150.
            for (int i = 0; i <= CapitalReserves.CurrentActualsIndex; i++)
            {
                decimal val = CapitalReserves[currency, budget][i];
                if (val < 0)
                {
                    TransferInOut[currency, budget][i] = val;
                    CapitalReceiptsPayments[currency, budget][i] = 0;
                }
                else if (val > 0)
                {
                    CapitalReceiptsPayments[currency, budget][i] = val * -1;
                    TransferInOut[currency, budget][i] = 0;
                }
                else
                {
                    TransferInOut[currency, budget][i] = 0;
                    CapitalReceiptsPayments[currency, budget][i] = 0;
                }
            }

            // for the current budget, don't touch anything before the current actuals
            for (int i = Forecast.CurrentActualsIndex + 1; i <= CapitalReserves[currency, budget].EndIndex; i++)
                CapitalReserves[currency, budget][i] = TransferInOut[currency, budget][i] - CapitalReceiptsPayments[currency, budget][i];
        }
        else
            CapitalReserves[currency, budget].Deduct(TransferInOut[currency, budget], new[] { CapitalReceiptsPayments[currency, budget] });

        // Repeats the same sign split over the actual periods once the reserve series has been
        // updated, so their transfer and receipts/payments match the reserve values held at that
        // point.
        if (Forecast.ActualsStarted && budget is RollingBudget)
        {
            decimal lastPeriodVal = CapitalReserves[currency, budget][-1];

            for (int i = 0; i <= CapitalReserves.CurrentActualsIndex; i++)
            {
                decimal val = CapitalReserves[currency, budget][i];
                if (val < 0)
                {
                    TransferInOut[currency, budget][i] = val;
                    CapitalReceiptsPayments[currency, budget][i] = 0;
                }
                else if (val > 0)
                {
                    CapitalReceiptsPayments[currency, budget][i] = val * -1;
                    TransferInOut[currency, budget][i] = 0;
                }
                else
                {
                    TransferInOut[currency, budget][i] = 0;
                    CapitalReceiptsPayments[currency, budget][i] = 0;
                }
            }
        }

        // Runs last, so the daily series are built from the receipts and payments as they stand at
        // the end of the reserve work.
        Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], Payments.Values, (int)DCFrequencyId, DayIndex, Display.Secondary);
        Calculator.CalculateDailyCashFlow(DailyCashFlowReceipt[currency, budget], Receipts.Values, (int)DCFrequencyId, DayIndex, Display.Reverse);
    }
}
