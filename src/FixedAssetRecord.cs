/*
 * Calculates a fixed asset's figures for one currency and budget. Calculate first runs the
 * derivations for additions, sales, gain or loss and depreciation, then works out purchase and
 * sale tax, cash and balances, then builds the cost and depreciation series and the net asset from
 * them. Last, it spreads payments and receipts into daily cash flow. All state lives in child
 * BudgetData nodes indexed by [currency, budget] and then by period, where index -1 is read as the
 * balance carried in before period 0. Most rebuilt series only write forecast periods, after
 * CurrentActualsIndex, so actual periods keep their stored values.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class FixedAssetRecord : CustomizableRecord, FixedAsset, Bookable, Depreciable, Receivable, ReceivableDerivable, Payable, DailyCashFlowReceiptable, DailyCashFlowPaymentable
	{
		public override bool CanChangeSalesTax {
			get {
				return true;
			}
		}
		
		public override bool CanChangeCurrency {
			get {
				return true;
			}
		}
		
		public override bool CanChangeBankAccount {
			get {
				return true;
			}
		}

		public override bool CanEliminate {
			get {
				return true;
			}
		}
		
		public override Display Display {
			get {
				return Display.All;
			}
		}

		public override IEnumerable<Option> RecordOptions {
			get {
				return new Option[] { DepreciationDestination,
									  GetChild<FixedAssetOpeningEntry>(),
									  GetChild<AccumulatedDepreciationOpeningEntry>() };
			}
		}

		public DepreciationDestination DepreciationDestination {
			get {
				return GetChild<DepreciationDestination>();
			}
		}
		
		// 3.6.1.5258 ReceivableInvoices should be GrossAssetsSold not just AssetsSold
		public BudgetData ReceivableInvoices {
			get {
				return GrossAssetsSold;
			}
		}

		public BudgetData Receipts {
			get {
				return GrossReceipts;
			}
		}

		public BudgetData ReceivableBalance {
			get {
				return TradeDebtors;
			}
		}

		public BudgetData PayableInvoices {
			get {
				return GrossAssetsAdded;
			}
		}

		public BudgetData PayableBalance {
			get {
				return TradeCreditors;
			}
		}
		
		public override IEnumerable<BudgetData> DisplayedBudgetData {
			get {
				return new BudgetData[] { AssetsAdded,
										  GrossPayments,
										  Depreciation,
										  AssetsSold,
										  GainLossOnSale,
										  GrossReceipts,
										  Asset };
			}
		}
		
		public override IEnumerable<BudgetData> MoreDisplayedBudgetData {
			get {
				return new BudgetData[] { AssetsAdded,
										  TaxInvoicedCosts,
										  GrossPayments,
										  DailyCashFlowPayment,
										  TradeCreditors,
										  Depreciation,
										  AssetsSold,
										  GainLossOnSale,
										  TaxInvoicedSales,
										  GrossReceipts,
										  DailyCashFlowReceipt,
										  TradeDebtors,
										  DepreciationOnSale,
										  AssetOriginal,
										  AssetOriginalLessDepreciationOnSale,
										  NetDepreciation,
										  Asset };
			}
		}

		/// <summary>
		/// Receivable derivation choices offered for this record. It is virtual, so a subclass can
		/// offer a different set.
		/// </summary>
		public virtual IEnumerable<NodeType> ReceivableDerivationTypes {
			get {
				return new NodeType[] { NodeType.ManuallyEntered, NodeType.DaysCredit, NodeType.PandL };
			}
		}

		/// <summary>
		/// Iterator property: each enumeration yields the three P&amp;L derivation types again,
		/// lazily and in this order.
		/// </summary>
		public virtual IEnumerable<NodeType> PnLDerivationTypes {
			get {
				yield return NodeType.FLFromSpreading;
                yield return NodeType.Performance;
                yield return NodeType.RemainingRepayments;
			}
		}

		public virtual BudgetData AssetsAdded {
			get {
				return GetChild<AssetsAdded>();
			}
		}
		
		public virtual BudgetData GrossAssetsAdded {
			get {
				return GetChild<GrossAssetsAdded>();
			}
		}
		
		public BudgetData AssetsSold {
			get {
				return GetChild<AssetsSold>();
			}
		}

		public BudgetData GrossAssetsSold {
			get {
				return GetChild<GrossAssetsSold>();
			}
		}

		public BudgetData GainLossOnSale {
			get {
				return GetChild<GainLossOnSale>();
			}
		}
		
		public BudgetData DepreciationOnSale {
			get {
				return GetChild<DepreciationOnSale>();
			}
		}
		
		public BudgetData GrossPayments {
			get {
				return GetChild<GrossPayments>();
			}
		}
		
		public BudgetData GrossReceipts {
			get {
				return GetChild<GrossReceipts>();
			}
		}
		
		public BudgetData AssetOriginal {
			get {
				return GetChild<AssetOriginal>();
			}
		}
		
		public BudgetData Depreciation {
			get {
				return GetChild<Depreciation>();
			}
		}
		
		public BudgetData Asset {
			get {
				return GetChild<NetAsset>();		// 3.2.2.5601e changed to be explicit, previously was GetChild<Asset>()
			}
		}
		
		public BudgetData TradeCreditors {
			get {
				return GetChild<TradeCreditors>();
			}
		}
		
		public BudgetData TradeDebtors {
			get {
				return GetChild<TradeDebtors>();
			}
		}
		
		public BudgetData TaxInvoicedCosts {
			get {
				return GetChild<TaxInvoicedCosts>();
			}
		}
		
		public BudgetData TaxPaidCosts {
			get {
				return GetChild<TaxPaidCosts>();
			}
		}
		
		public BudgetData TaxInvoicedSales {
			get {
				return GetChild<TaxInvoicedSales>();
			}
		}
		
		public BudgetData TaxReceivedSales {
			get {
				return GetChild<TaxReceivedSales>();
			}
		}
		
		public BudgetData AssetOriginalLessDepreciationOnSale {
			get {
				return GetChild<AssetOriginalLessDepreciationOnSale>();
			}
		}
		
		public BudgetData NetDepreciation {
			get {
				return GetChild<NetDepreciation>();
			}
		}
		
		public BudgetData DailyCashFlowPayment {
			get {
				return GetChild<DailyCashFlowPayments>();
			}
		}
		
		public BudgetData DailyCashFlowReceipt {
			get {
				return GetChild<DailyCashFlowReceipts>();
			}
		}

		public FixedAssetRecord(ForecastEntity parent)
			: base(parent)
		{
		}
		
		public FixedAssetRecord(Node node)
			: base(node)
		{
		}
		
		/// <summary>
		/// Base initialisation runs before the default depreciation destination node id is set.
		/// </summary>
		protected override void Init()
		{
			base.Init();
			DepreciationDestination.SetDefaultDepreciationDestinationNodeId();
		}
		
		public override void Calculate(Currency currency, Budget budget)
		{
			// These derivations run before everything else because CalculatePurchase,
			// CalculateSales and the series loops below read AssetsAdded, AssetsSold,
			// GainLossOnSale and Depreciation.
			AssetsAdded.Derivation.Calculate(currency, budget);
			AssetsSold.Derivation.Calculate(currency, budget);
			GainLossOnSale.Derivation.Calculate(currency, budget);
			Depreciation.Derivation.Calculate(currency, budget);
			
			// 10.8.2.8 a Default for FLInterest package where depreciation is manually entered or cash flow where this is inferred, as pandt is not specifically there.
			if (this.Depreciation.Derivation.NodeType == NodeType.ManuallyEntered ||
				this.Depreciation.Derivation.NodeType == NodeType.FromCashFlow)
			{
				// Manually entered or cash-flow depreciation goes through a separate Calculator
				// step for the asset before purchases and sales are processed.
				Calculator.CalculateAssetWithManEnteredDep(this, NodeType, currency, budget);
			}

			// Purchase runs before sales, so the NetPayments list filled by the purchase tax-paid
			// step exists before CalculateSales adds AssetsSold onto it.
			CalculatePurchase(currency, budget);
			CalculateSales(currency, budget);

			// userchange
			// WHAT DO NEGATIVE BALANCES MEAN? i.e. DepOnSale > Original Cost
			for (int period = Forecast.CurrentActualsIndex + 1; period <= NetDepreciation.EndIndex; ++period)
			{
				// Cost after disposals for each forecast period. For example, an original cost of
				// 10000 with 4000 depreciation on sale gives 6000.
				AssetOriginalLessDepreciationOnSale[currency, budget][period] = AssetOriginal[currency, budget][period] - DepreciationOnSale[currency, budget][period];
			}

			// When gain or loss on sale is derived, it is taken off the cost series here and added
			// to NetDepreciation further down. The net asset total is therefore unchanged by it.
			// For example, a gain of 500 gives cost 6000 - 500 = 5500, while depreciation rises by
			// 500.
			if (this.GainLossOnSale.DerivationType == NodeType.DerivedFrom)
			{
				// userchange
				for (int period = Forecast.CurrentActualsIndex + 1; period <= NetDepreciation.EndIndex; ++period)
				{
					AssetOriginalLessDepreciationOnSale[currency, budget][period] = AssetOriginalLessDepreciationOnSale[currency, budget][period] - this.GainLossOnSale[currency, budget][period];
				}
			}
			
			// The carried-in depreciation balance is read before the loops below rewrite
			// NetDepreciation. It is written back to index -1 just before the running totals
			// start.
			decimal depBalPrevYear = NetDepreciation[currency, budget][-1]; // for repayment profile sales
			for (int period = Forecast.CurrentActualsIndex + 1; period <= NetDepreciation.EndIndex; ++period)
			{
				// For forecast periods, net depreciation is the period's depreciation plus
				// depreciation on sale. Actual periods are left as they are.
				NetDepreciation[currency, budget][period] = Depreciation[currency, budget][period] + DepreciationOnSale[currency, budget][period]; //  for bal sheet purposes
			}
			decimal depPrior2Thisyear = 0;
			for ( int period = 0; period <= Forecast.CurrentActualsIndex; ++period )
			{
				depPrior2Thisyear += NetDepreciation[currency, budget][period];
			}
			
			if (this.GainLossOnSale.DerivationType == NodeType.DerivedFrom)
			{
				for (int period = Forecast.CurrentActualsIndex + 1; period <= NetDepreciation.EndIndex; ++period)
				{
					NetDepreciation[currency, budget][period] = NetDepreciation[currency, budget][period] + this.GainLossOnSale[currency, budget][period];
				}
			}

            // Ensure that this Calc group never drops below 0, the sale date value must be the inverse of the prior elements + its value (i.e. prior assets + sale adj = 0).
            // note, sales will have prior balances plus GainLossOnSale on the date.
            // NetDepreciation has GainLossOnSale on the date, so the sale date value must be the inverse of the prior elements + its value (i.e. prior dep + sale adj = 0).
			NetDepreciation[currency, budget][-1] = depBalPrevYear;     // 1624e userchange
			// The running totals start from the carried-in balances at index -1 of the cost and
			// depreciation series.
			decimal assetCost = AssetOriginalLessDepreciationOnSale[currency, budget][-1];   // 8.7.0.0 InceptDate before start = cumulation ofNetDepreciation data
			decimal assetDep = NetDepreciation[currency, budget][-1];
			decimal assetNet = Asset[currency, budget][-1];
			// The walk covers every period from 0, actual ones included. Example: running cost
			// 1000 and running depreciation -1200 sum to -200, which is below zero. That period's
			// cost then gets -1000 and its depreciation gets +1200, and both totals restart at 0.
			for (int period = 0; period <= AssetOriginalLessDepreciationOnSale.EndIndex; ++period )
			{
				assetCost += AssetOriginalLessDepreciationOnSale[currency, budget][period];
				assetDep += NetDepreciation[currency, budget][period];
				// If cumulative cost plus depreciation goes negative, each period value is
				// offset by its running total, so both totals return to 0.
				if ((assetCost + assetDep) < 0)
				{
					AssetOriginalLessDepreciationOnSale[currency, budget][period] += -assetCost;
					NetDepreciation[currency, budget][period] += -assetDep;
					assetCost = 0;
					assetDep = 0;
				}
			}
			// Asset is rebuilt from the two series after the clamping above, so it reflects those
			// adjustments.
			Asset[currency, budget].Sum(AssetOriginalLessDepreciationOnSale[currency, budget], NetDepreciation[currency, budget]);

			// Gross payments and receipts are spread into daily cash flow using the record's
			// frequency id and day index.
			Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], GrossPayments[currency, budget], (int)DCFrequencyId, DayIndex, Display.All);
			Calculator.CalculateDailyCashFlow(DailyCashFlowReceipt[currency, budget], GrossReceipts[currency, budget], (int)DCFrequencyId, DayIndex, Display.All);
			
		}

		protected virtual void CalculatePurchase(Currency currency, Budget budget)
		{
			// When gross payments are derived from P&L, the tax and creditor lists are only reset.
			// No invoiced tax, due balance or tax paid is calculated then.
			if (this.GrossPayments.DerivationType == NodeType.PandL)
            {
                this.TaxInvoicedCosts[currency, budget].Reset();
                this.TaxPaidCosts[currency, budget].Reset();
                this.TradeCreditors[currency, budget].Reset();
            }
            else
            {
                // The order matters here. GrossAssetsAdded is filled from AssetsAdded and the
                // sales tax rate before GrossPayments is derived. DueBalance then needs both of
                // them to produce TradeCreditors.
                Calculator.CalculateTaxInvoiced(this.GrossAssetsAdded[currency, budget],
                    this.AssetsAdded[currency, budget],
                    this.TaxInvoicedCosts[currency, budget],
                    this.SalesTaxRate);

                this.GrossPayments.Derivation.Calculate(currency, budget);
                Calculator.DueBalance(this.GrossAssetsAdded[currency, budget],
                    this.GrossPayments[currency, budget],
                    this.TradeCreditors[currency, budget]);

                // Gross payments are split using the sales tax rate into NetPayments and
                // TaxPaidCosts.
                Calculator.CalculateTaxPaid(this.GrossPayments[currency, budget],
                    this.GetChild<NetPayments>()[currency, budget],
                    this.TaxPaidCosts[currency, budget],
                    this.SalesTaxRate);
            }
		}

		protected virtual void CalculateSales(Currency currency, Budget budget)
		{
			// Sales that are not derived are added into NetPayments before tax, receipts and
			// debtors are calculated.
			if (this.AssetsSold.DerivationType != NodeType.DerivedFrom)
			{
				this.GetChild<NetPayments>()[currency, budget].Add(this.AssetsSold[currency, budget]);

				// This follows the same order as purchases: invoiced tax first, then the receipts
				// derivation, then the debtor balance, then tax received.
				Calculator.CalculateTaxInvoiced(this.GrossAssetsSold[currency, budget],
					this.AssetsSold[currency, budget],
					this.TaxInvoicedSales[currency, budget],
					this.SalesTaxRate);

				this.GrossReceipts.Derivation.Calculate(currency, budget);
				Calculator.DueBalance(this.GrossAssetsSold[currency, budget],
					this.GrossReceipts[currency, budget],
					this.TradeDebtors[currency, budget]);

				Calculator.CalculateTaxPaid(this.GrossReceipts[currency, budget],
					this.GetChild<NetReceipts>()[currency, budget],
					this.TaxReceivedSales[currency, budget],
					this.SalesTaxRate);
			}
			else
			{
				// added 11-08-14 INV-270208
				var netPayments = this.GetChild<NetPayments>()[currency, budget];
				// assetsSold is built from the current AssetsSold values, and copyAssetsSold is a
				// fresh list built for the forecast. AssetsSold is then copied with the fresh list
				// before the tax and receipt steps run.
				var assetsSold = new TempValueList(this.AssetsSold[currency, budget]);
				var copyAssetsSold = new TempValueList(this.Forecast);
				this.AssetsSold[currency, budget].Copy(copyAssetsSold);

				Calculator.CalculateTaxInvoiced(this.GrossAssetsSold[currency, budget],
					this.AssetsSold[currency, budget],
					this.TaxInvoicedSales[currency, budget],
					this.SalesTaxRate);

				this.GrossReceipts.Derivation.Calculate(currency, budget);
				Calculator.DueBalance(this.GrossAssetsSold[currency, budget],
					this.GrossReceipts[currency, budget],
					this.TradeDebtors[currency, budget]);

				Calculator.CalculateTaxPaid(this.GrossReceipts[currency, budget],
					this.GetChild<NetReceipts>()[currency, budget],
					this.TaxReceivedSales[currency, budget],
					this.SalesTaxRate);

				// This step pairs with the assetsSold list built at the start of this branch. It
				// runs only after receipts, debtors and tax received are done.
				this.AssetsSold[currency, budget].Copy(assetsSold);
			}
		}
	}
}
