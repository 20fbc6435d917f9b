using System;
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class FinancingRecord : LoanRecord, Payable, ReceivableDerivable, Receivable
	{
		public override Display LoanBalanceDisplay {
			get {
				return Display;
			}
		}
		
		// 10.8.0.24 This should not be allow, because it adds unnecessary complexity, 
		public override bool LoanBalanceAllowOpeningEntry {
			get {
				return false;
			}
		}
		
		public override IEnumerable<NodeType> InterestDerivationTypes {
			get	{
				return new NodeType[] { NodeType.Manual, NodeType.RepaymentProfile, NodeType.Performance };
			}
		}
		
		public override IEnumerable<NodeType> InterestDueDerivationTypes {
			get {
				return DueProfile.ValidTypes;
			}
		}
		
		public override IEnumerable<Option> RecordOptions {
			get {
				return new Option[] { GetChild<MaximumAdvanceOption>() };
			}
		}
		
		public AdvanceBalance AdvanceBalance {
			get {
				return GetChild<AdvanceBalance>();
			}
		}

		public FinanceCharges FinanceCharges {
			get {
				return GetChild<FinanceCharges>();
			}
		}
		
		public override BudgetData Interest {
			get {
				return GetChild<FinanceInterest>();
			}
		}
		
		public BudgetData FinanceInterest {
			get {
				return Interest;
			}
		}
		
		public BudgetData PayableInterest {
			get {
				return GetChild<Interest>();
			}
		}
		
		public override BudgetData CapitalIn {
			get {
				return this.GrossReceipts.GetChild<CapitalReceivedView>();
			}
		}
		
		public BudgetData GrossReceipts {
			get {
				return GetChild<GrossReceipts>();
			}
		}

		public BudgetData Balance {
			get {
				return LoanBalance;
			}
		}
		
		public override BudgetData LoanCashOut {
			get {
				return GetChild<GrossPayments>();
			}
		}
		
		public override BudgetData CapitalFlow {
			get {
				return GetChild<CapitalFlow>();
			}
		}
		
		public override IEnumerable<BudgetData> DisplayedBudgetData {
			get {
				return new BudgetData[]  { AdvanceBalance,
										   FinanceCharges,
										   Interest,
										   LoanCapitalOut,
										   LoanCashOut,
										   LoanBalance };
			}
		}		
				
		public override IEnumerable<BudgetData> MoreDisplayedBudgetData {
			get {
				return new BudgetData[]  { AdvanceBalance,
										   FinanceCharges,
										   Interest,
										   InterestBalance,
										   GrossReceipts,
										   DailyCashFlowReceipt,
										   LoanBalance,
										   LoanCashOut,
										   DailyCashFlowPayment,
										   CapitalFlow };
			}
		}
		
		public override BudgetData DailyCashFlowPayment {
			get {
				return GetChild<DailyCashFlowPayments>();
			}
		}
		
		public override BudgetData DailyCashFlowReceipt {
			get {
				return GetChild<DailyCashFlowReceipts>();
			}
		}
		
		public FinancingRecord(ForecastEntity parent)
			: base(parent)
		{
		}
		
		public FinancingRecord(Node node)
			: base(node)
		{
		}

		public override Display Display
		{
			get
			{
				return Display.PayablesReceivables;
			}
		}

		public BudgetData PayableInvoices
		{
			get
			{
				return InterestBalance;
			}
		}

		public BudgetData PayableBalance
		{
			get
			{
				return Balance;
			}
		}

		public BudgetData ReceivableInvoices
		{
			get
			{
				return InterestBalance;
			}
		}

		public BudgetData Receipts
		{
			get
			{
				return InterestBalance;
			}
		}

		public BudgetData ReceivableBalance
		{
			get
			{
				return InterestBalance;
			}
		}

		public override IEnumerable<NodeType> ReceivableDerivationTypes
		{
			get
			{
				// 10.9.3.0
				return new NodeType[] { NodeType.AccrualTiming };
			}
		}

		/// <summary>
		/// Recalculates the advance, capital in/out, interest accrued and loan balance for periods
		/// after the last actuals period, then pushes the results into the main bank account. Only
		/// the forecast's current budget is worked; for any other budget nothing is written.
		/// </summary>
		public override void Calculate(Currency currency, Budget budget)
		{
			decimal balanceDue;
			balanceDue = 0;
			// Early exit for non-current budgets; no daily cash flow or bank account recalculation
			// happens for them either.
			if (budget != this.Forecast.CurrentBudget)
			{
				return;
			}
			// The advance balance must be derived before it is read into advanceBalance below, as
			// every forward period tests against it.
			this.AdvanceBalance.Derivation.Calculate(currency, budget);

			int cycles = Forecast.CyclesPerYear;
			int compoundings = Forecast.PeriodsPerCycle;
			InterestMethod interestMethod = Forecast.Settings.ForecastInterestMethod;

			ValueList advanceBalance = AdvanceBalance[currency, budget];
			ValueList capitalIn = LoanCapitalIn[currency, budget];
			ValueList balance = Balance[currency, budget];
			// 10.9.4.0
			ValueList interestRate = ((FinanceInterest)Interest).CalculateOverdraftInterest.InterestRate;
			ValueList facilityAmount = ((FinanceInterest)Interest).CalculateOverdraftInterest.FacilityAmount;
			ValueList interest = FinanceInterest[currency, budget];
			ValueList capitalOut = LoanCashOut[currency, budget];
			ValueList grossReceipts = GrossReceipts[currency, budget];
			ValueList interestBalance = InterestBalance[currency, budget];

			// 10.9.3.3 TempValueLists used to copy these values, which can't then change the underlying valuelist values.  Using Copy() copies uncalculated values.
			TempValueList copyCapitalOut = new TempValueList(this.Forecast);
			TempValueList copyReceipts = new TempValueList(this.Forecast);
			TempValueList copyInterestBalance = new TempValueList(interestBalance);
			TempValueList runningBalance = new TempValueList(this.Forecast);

			ValueList bankBalance = AdvanceBalance.Record.BankAccount.BankBalance[currency, budget];
			// 10.9.5.0
			ValueList bankFacilityAmount = AdvanceBalance.Record.BankAccount.BankOverdraftInterest.CalculateOverdraftInterest.FacilityAmount;

			// Finance charges are derived here because Charges[period] and Charges[period - 1]
			// feed the interest balance in each forward loop.
			this.FinanceCharges.Derivation.Calculate(currency, budget);
			ValueList Charges = this.FinanceCharges[currency, budget];

			// Three ways of working out capital in: same as the bank balance or no advances
			// available, same as the facility limit, and everything else.
			if ((AdvanceBalance.Derivation.NodeType == NodeType.SameAs
				&& AdvanceBalance.DerivationSubType == NodeType.SameAsBankBalance)
				|| AdvanceBalance.Derivation.NodeType == NodeType.NoAdvancesAvailable)                                  // 10.9.0.15a FIN-1062 Case 2 fix
			{
				decimal bankBalancePrevPeriod = bankBalance[-1];
				balanceDue = balance[-1];
				interestBalance[-1] = InterestBalance[-1];
				for (int i = this.Forecast.FirstDataPeriodIndex; i <= this.Forecast.CurrentActualsIndex; i++)
				{
					interestBalance[i] = InterestBalance[i];
				}
				// The working copy starts from the actual interest balances; its opening slot then
				// also carries the opening loan balance.
				copyInterestBalance.Copy(interestBalance);
				copyInterestBalance[-1] += balanceDue + interestBalance[-1];
				// Copy loads the argument into the list, so this empties capitalOut from the
				// still-empty copyCapitalOut before the actuals loop fills it.
				capitalOut.Copy(copyCapitalOut);
				grossReceipts.Copy(copyReceipts);
				// 10.9.3.3 Prefil this because it is required in the for loop below, before it is calculated.  It represents the running balance upto the reference period (period to be calculated).
				runningBalance[-1] = balanceDue;
				for (int period = this.Forecast.FirstDataPeriodIndex; period <= this.Forecast.CurrentActualsIndex; ++period)
				{
					balanceDue += balance[period];
					runningBalance[period] = balanceDue;

					// diff is this period's running balance less last period's. With balances held
					// negative, going from -100 to -150 gives diff -50, which becomes capital in
					// of 50; going from -150 to -100 gives diff 50, which becomes capital out of
					// -50.
					decimal diff = runningBalance[period - 1] * -1 - balanceDue * -1;
					// Only one of capital in and capital out is non-zero for an actuals period.
					if (diff < 0)
					{
						// 10.8.1.37 if balance due has reduced since the last period, let this be the capital out amount and the capital in amount to zero
						// 10.8.2.8 b This next line was out of the if clause before,  so month 1 capital in always = Loan balance 2, negating capitalFlow amount.
						capitalOut[period] = Decimal.Zero;
						capitalIn[period] = -1 * diff;		//  i.e. make positive
					}
					else
					{
						// 10.8.1.37 if (Math.Sign(diff) >= 0)  outflow or zero movement
						// 10.9.0.13 x Amount this period - amount last period = difference.  Positive difference is increased amount, therefore outflow.  Negative difference is netflow inwards
						capitalOut[period] = -1 * diff;
						// 10.8.1.37 Ensure this has zero value
						capitalIn[period] = Decimal.Zero;
					}

					// 10.9.0.0r This time running forwards, using the calculated balance due and capital amounts, calculate the facility available
					// and then the additional balance is what is left over.  This in turn influences the interest cost which becomes part of the 
					if (period == this.Forecast.CurrentActualsIndex)
					{
						// 10.9.4.4 Restore current balance due from sum of actuals
						copyInterestBalance[-1] = balanceDue;
					}
				}

				// Forward periods run in order because balanceDue carries from each period into
				// the next.
				for ( int period = this.Forecast.CurrentActualsIndex + 1; period < this.Forecast.NumberOfPeriods; ++period )
				{
					// A period with no overdraft days gets a zero loan balance and leaves capital,
					// interest and the interest balance untouched.
					if (((FinanceInterest)Interest).CalculateOverdraftInterest.Days[period] == 0)
					{
						((ValueList)LoanBalance)[period] = 0;
						continue;
					}

					decimal interestAccrued;
					interestAccrued = default(decimal);
					// capitalOut is reloaded each period from copyCapitalOut, which holds the
					// negated capital in set in earlier periods, so DaysCredit spreads those
					// amounts over the credit days afresh.
					capitalOut.Copy(copyCapitalOut);
					Calculator.DaysCredit(capitalOut, capitalOut, copyInterestBalance, ((FinanceInterest)Interest).CalculateOverdraftInterest.Days, null, Forecast.Settings.CreditorInvoicesAllocationMethod);
					// Per-period interest on the balance carried in. For example balanceDue
					// -12000, rate 0.06, 12 cycles and 1 compounding gives -60.
					interestAccrued = balanceDue * interestRate[period] / cycles / compoundings;
					// 10.9.0.0hij.x
					interestAccrued = Math.Round(interestAccrued, 0, MidpointRounding.AwayFromZero);
					// Only a negative result, a cost on an amount owed, is kept as interest; a
					// positive or zero result stores 0.
					if (interestAccrued < 0)
					{
						interest[period] = interestAccrued;
					}
					else
					{
						interest[period] = 0;
					}

					// Capital flow is this record's spread capital out plus its CapitalOut for the
					// same period.
					CapitalFlow[currency, budget][period] = capitalOut[period] + CapitalOut[currency, budget][period];

					decimal balanceBeforePayments = balanceDue;
					balanceBeforePayments -= capitalOut[period];
					// Balance the advance has to cover: the advance amount, sign-flipped, plus the
					// balance due after this period's payments.
					decimal newBalancePlusInterest = -AdvanceBalance[period] + balanceBeforePayments;
					// 10.9.1.15a If the balance due is greater than the facility then we are already overdrawn, so it doesn't matter what the capital amounts, 
					// advances available is just dependent on the interest incurred in the prior period.
					if ((-AdvanceBalance[period]) > facilityAmount[period] && facilityAmount[period] > 0)
					{
						newBalancePlusInterest = facilityAmount[period] + balanceBeforePayments;
					}
					// 10.9.4.4 If the delivery is zero, i.e. data provider not configured for the client, then use previous balance.
					if (newBalancePlusInterest == 0)
					{
						newBalancePlusInterest = -AdvanceBalance[period];
					}

					// test for advance amount exceeds overdraft facility
					if (facilityAmount[period] > 0)
					{
						if (newBalancePlusInterest > facilityAmount[period])
						{
							capitalIn[period] = facilityAmount[period];
						}
						else if (newBalancePlusInterest < 0)
						{
							capitalIn[period] = newBalancePlusInterest;
						}
						else
						{
							capitalIn[period] = newBalancePlusInterest;
						}
					}
					else
					{
						// 10.9.0.0400h Examples include when a zero operating overdraft facility is set, either by NoAdvancesAvailable or bank account FacilityLimit = 0.0
						// then this new balance + the emergency overdraft below needs to be covered/refinanced.
						if (AdvanceBalance[period] != 0 && newBalancePlusInterest < 0)
						{
							// 10.9.4.3  But do not regard the overdraft interest that may now be incurring. Negating new balance overdue allows text check of availability to work.
							newBalancePlusInterest = -newBalancePlusInterest;
							if (newBalancePlusInterest > AdvanceBalance[period])
							{
								// Use any spare overdraft capacity implied from not having an operating overdraft facility
								newBalancePlusInterest = -AdvanceBalance[period];
							}
						}
						capitalIn[period] = newBalancePlusInterest;
					}
					// Capital in is never left negative.
					if (capitalIn[period] < 0)
					{
						// In the case where this value goes negative, then reset to zero
						capitalIn[period] = 0;
					}
					// Stored negated so the next period's DaysCredit treats this period's drawing
					// as an outflow.
					copyCapitalOut[period] = -capitalIn[period];

					// balanceDue moves by the negated capital in less capital out, matching the
					// loan balance written for the period.
					balanceDue = balanceDue + capitalIn[period] * -1 - capitalOut[period];
					((ValueList)LoanBalance)[period] = capitalIn[period] * -1 - capitalOut[period];

					if (period != this.Forecast.CurrentActualsIndex + 1)
					{
						decimal loanAmount = interestBalance[period - 1];
					}
					else
					{
						decimal loanAmount = interestBalance[-1];
					}
					// The interest balance is the change in finance charges plus the change in
					// interest since the prior period. For example charges 10 then 15 and interest
					// -40 then -55 gives 5 + -15 = -10.
					interestBalance[period] = Charges[period] 
											- Charges[period - 1]
											+ interest[period] 
											- interest[period - 1];
				}
				// 10.9.4.4 Recalculated interest accrued values need to be copied back into result valueList
				for (int period = this.Forecast.CurrentActualsIndex + 1; period < this.Forecast.NumberOfPeriods; ++period)
				{
					// Copy this period.  Prev period Netting off of this happens elsewhere.
					InterestBalance[currency, budget][period] = interestBalance[period];
				}
			}
			else if (AdvanceBalance.Derivation.NodeType == NodeType.SameAsFacilityLimit)
			{
				// Same actuals set-up as the first branch: interest balance copied, opening
				// balance seeded, capital in/out rebuilt from the running balance.
				interestBalance[-1] = InterestBalance[-1];
				for (int period = this.Forecast.FirstDataPeriodIndex; period <= this.Forecast.CurrentActualsIndex; ++period)
				{
					interestBalance[period] = InterestBalance[period];
				}
				balanceDue = balance[-1];
				copyInterestBalance.Copy(interestBalance);
				copyInterestBalance[-1] += balanceDue + interestBalance[-1];
				runningBalance[-1] = balanceDue;
				for (int period = this.Forecast.FirstDataPeriodIndex; period <= this.Forecast.CurrentActualsIndex; ++period)
				  {
					  balanceDue += balance[period];
					  runningBalance[period] = balanceDue;

					  decimal diff = runningBalance[period - 1] * -1 - balanceDue * -1;
					  if (diff < 0)
					  {
						  // 10.8.1.37 if balance due has reduced since the last period, let this be the capital out amount and the capital in amount to zero
						  // 10.8.2.8 b This next line was out of the if clause before,  so month 1 capital in always = Loan balance 2, negating capitalFlow amount.
						  capitalOut[period] = Decimal.Zero;
						  capitalIn[period] = -1 * diff;		//  i.e. make positive
					  }
					  else
					  {
						  // 10.8.1.37 if (Math.Sign(diff) >= 0)  outflow or zero movement
						  // 10.9.0.13 x Amount this period - amount last period = difference.  Positive difference is increased amount, therefore outflow.  Negative difference is netflow inwards
						  capitalOut[period] = -1 * diff;
						  // 10.8.1.37 Ensure this has zero value
						  capitalIn[period] = Decimal.Zero;
					  }

					  // 10.9.0.0r This time running forwards, using the calculated balance due and capital amounts, calculate the facility available
					  // and then the additional balance is what is left over.  This in turn influences the interest cost which becomes part of the 
					  if (period == this.Forecast.CurrentActualsIndex)
					  {
						  // 10.9.4.4 Restore current balance due from sum of actuals
						  copyInterestBalance[-1] = balanceDue;
					  }
				  }

				// 10.9.1.9 Copied the comments into this section because these are new calculations                                                                                                //
				// The below section forward calculations only work out the facility limit to determine interest payments.                                                                               //
				// If the bank account is not allowed overdrawn, then the text record must be configured with an overdraft that covers the interest costs, so that interest can be predicted.           //
				// e.g. add emergency overdraft = interest p.a. * (amount due date then settlementDay) * 1.5                                                                                              //
				// If the bank account is overdrawn, then forecast package must analyse overdraft due date with actuals to determine incremental interest costs.                                         //
				// In the model, the balance due must be equal or greater appropriate due date amounts, due to likely balance contributions from other Texts.  This is the nature of the overdraft analysis. 

				for (int period = this.Forecast.CurrentActualsIndex + 1; period < this.Forecast.NumberOfPeriods; ++period)
				{
					if (((FinanceInterest)Interest).CalculateOverdraftInterest.Days[period] == 0)
					{
						((ValueList)LoanBalance)[period] = 0;
						continue;
					}

					decimal interestAccrued;
					interestAccrued = default(decimal);
					capitalOut.Copy(copyCapitalOut);
					Calculator.DaysCredit(capitalOut, capitalOut, copyInterestBalance, ((FinanceInterest)Interest).CalculateOverdraftInterest.Days, null, Forecast.Settings.CreditorInvoicesAllocationMethod);
					interestAccrued = balanceDue * interestRate[period] / cycles / compoundings;
					interestAccrued = Math.Round(interestAccrued, 0, MidpointRounding.AwayFromZero);
					if (interestAccrued < 0)
					{
						interest[period] = interestAccrued;
					}
					else
					{
						interest[period] = 0;
					}

					CapitalFlow[currency, budget][period] = capitalOut[period] + CapitalOut[currency, budget][period];

					//  test for advance amount exceeds overdraft facility
					if (facilityAmount[period] > 0
						&& balanceDue * -1 - advanceBalance[period] + capitalOut[period] > facilityAmount[period])
					{
						if (balanceDue * -1 + capitalOut[period] < facilityAmount[period])
						{
							if (balanceDue * -1 + capitalOut[period] == 0)
							{
								capitalIn[period] = facilityAmount[period];
							}
							else
							{
								capitalIn[period] = facilityAmount[period] - (balanceDue * -1 + capitalOut[period]);
							}
						}
						else
						{
							capitalIn[period] = 0;
						} 
					}
					else
					{
						// Otherwise capital in follows the advance balance, sign-flipped.
						capitalIn[period] = -advanceBalance[period];
					}
					if (capitalIn[period] < 0)
					{
						capitalIn[period] = Decimal.Zero;
					}
					copyCapitalOut[period] = -capitalIn[period];

					balanceDue = balanceDue + capitalIn[period] * -1 - capitalOut[period];
					// This branch writes the period's loan balance through balance, the same list
					// LoanBalance returns.
					balance[period] = -capitalIn[period] - capitalOut[period];

					if (period != this.Forecast.CurrentActualsIndex + 1)
					{
						decimal loanAmount = interestBalance[period - 1];
					}
					else
					{
						decimal loanAmount = interestBalance[-1];
					}
					interestBalance[period] = Charges[period] 
											- Charges[period - 1]
											+ interest[period]
											- interest[period - 1];
				}
				// 10.9.4.4 Recalculated interest accrued values need to be copied back into result valueList
				for (int period = this.Forecast.CurrentActualsIndex + 1; period < this.Forecast.NumberOfPeriods; ++period)
				{
					// Copy this period.  Prev period Netting off of this happens elsewhere.
					InterestBalance[currency, budget][period] = interestBalance[period];
				}
			}
			else
			{
				// 10.8.6.0c No overdrawn facility, like AdvanceBalanceAvailable = NA, so set nothing available.
				{
					// Same actuals set-up and forward loop as the facility-limit branch.
					interestBalance[-1] = InterestBalance[-1];
					for (int period = this.Forecast.FirstDataPeriodIndex; period <= this.Forecast.CurrentActualsIndex; ++period)
					{
						interestBalance[period] = InterestBalance[period];
					}
					balanceDue = balance[-1];
					copyInterestBalance.Copy(interestBalance);
					copyInterestBalance[-1] += balanceDue + interestBalance[-1];
					runningBalance[-1] = balanceDue;
					for (int period = this.Forecast.FirstDataPeriodIndex; period <= this.Forecast.CurrentActualsIndex; ++period)
					{
						balanceDue += balance[period];
						runningBalance[period] = balanceDue;

						decimal diff = runningBalance[period - 1] * -1 - balanceDue * -1;
						if (diff < 0)
						{
							// 10.8.1.37 if balance due has reduced since the last period, let this be the capital out amount and the capital in amount to zero
							// 10.8.2.8 b This next line was out of the if clause before,  so month 1 capital in always = Loan balance 2, negating capitalFlow amount.
							capitalOut[period] = Decimal.Zero;
							capitalIn[period] = -1 * diff;		//  i.e. make positive
						}
						else
						{
							// 10.8.1.37 if (Math.Sign(diff) >= 0)  outflow or zero movement
							// 10.9.0.13 x Amount this period - amount last period = difference.  Positive difference is increased amount, therefore outflow.  Negative difference is netflow inwards
							capitalOut[period] = -1 * diff;
							// 10.8.1.37 Ensure this has zero value
							capitalIn[period] = Decimal.Zero;
						}

						// 10.9.0.0r This time running forwards, using the calculated balance due and capital amounts, calculate the facility available
						// and then the additional balance is what is left over.  This in turn influences the interest cost which becomes part of the 
						if (period == this.Forecast.CurrentActualsIndex)
						{
							// 10.9.4.4 Restore current balance due from sum of actuals
							copyInterestBalance[-1] = balanceDue;
						}
					}

					// 10.9.1.9 Copied the comments into this section because these are new calculations                                                                                                //
					// The below section forward calculations only work out the facility limit to determine interest payments.                                                                               //
					// If the bank account is not allowed overdrawn, then the text record must be configured with an overdraft that covers the interest costs, so that interest can be predicted.           //
					// e.g. add emergency overdraft = interest p.a. * (amount due date then settlementDay) * 1.5                                                                                              //
					// If the bank account is overdrawn, then forecast package must analyse overdraft due date with actuals to determine incremental interest costs.                                         //
					// In the model, the balance due must be equal or greater appropriate due date amounts, due to likely balance contributions from other Texts.  This is the nature of the overdraft analysis. 

					for (int period = this.Forecast.CurrentActualsIndex + 1; period < this.Forecast.NumberOfPeriods; ++period)
					{
						if (((FinanceInterest)Interest).CalculateOverdraftInterest.Days[period] == 0)
						{
							((ValueList)LoanBalance)[period] = 0;
							continue;
						}

						decimal interestAccrued;
						interestAccrued = default(decimal);
						capitalOut.Copy(copyCapitalOut);
						Calculator.DaysCredit(capitalOut, capitalOut, copyInterestBalance, ((FinanceInterest)Interest).CalculateOverdraftInterest.Days, null, Forecast.Settings.CreditorInvoicesAllocationMethod);
						interestAccrued = balanceDue * interestRate[period] / cycles / compoundings;
						interestAccrued = Math.Round(interestAccrued, 0, MidpointRounding.AwayFromZero);
						if (interestAccrued < 0)
						{
							interest[period] = interestAccrued;
						}
						else
						{
							interest[period] = 0;
						}

						CapitalFlow[currency, budget][period] = capitalOut[period] + CapitalOut[currency, budget][period];

						//  test for advance amount exceeds overdraft facility
						if (facilityAmount[period] > 0
							&& balanceDue * -1 - advanceBalance[period] + capitalOut[period] > facilityAmount[period])
						{
							if (balanceDue * -1 + capitalOut[period] < facilityAmount[period])
							{
								if (balanceDue * -1 + capitalOut[period] == 0)
								{
									capitalIn[period] = facilityAmount[period];
								}
								else
								{
									capitalIn[period] = facilityAmount[period] - (balanceDue * -1 + capitalOut[period]);
								}
							}
							else
							{
								capitalIn[period] = 0;
							}
						}
						else
						{
							capitalIn[period] = -advanceBalance[period];
						}
						if (capitalIn[period] < 0)
						{
							capitalIn[period] = Decimal.Zero;
						}
						copyCapitalOut[period] = -capitalIn[period];

						balanceDue = balanceDue + capitalIn[period] * -1 - capitalOut[period];
						balance[period] = -capitalIn[period] - capitalOut[period];

						if (period != this.Forecast.CurrentActualsIndex + 1)
						{
							decimal loanAmount = interestBalance[period - 1];
						}
						else
						{
							decimal loanAmount = interestBalance[-1];
						}
						interestBalance[period] = Charges[period] 
												- Charges[period - 1]
												+ interest[period]
												- interest[period - 1];
					}

					// 10.9.4.4 Recalculated interest accrued values need to be copied back into result valueList
					for (int period = this.Forecast.CurrentActualsIndex + 1; period < this.Forecast.NumberOfPeriods; ++period)
					{
						// Copy this period.  Prev period Netting off of this happens elsewhere.
						InterestBalance[currency, budget][period] = interestBalance[period];
					}
				}
			}

			// 10.8.9.6 Added in case UseActualsBalance when preset to NoAdvancesAvailable.e.g. LoanBalance -4996.46,  Advance meter is NA,  Need to ensure that GrossReceipt is recalculated
			Calculator.CalculateBudgetResult(this.GrossReceipts, currency, budget, null);

			// Daily cash flows are spread only after LoanCashOut and GrossReceipts hold this run's
			// forward values.
			Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], LoanCashOut[currency, budget], (int)DCFrequencyId, DayIndex, Display.All);
			Calculator.CalculateDailyCashFlow(DailyCashFlowReceipt[currency, budget], GrossReceipts[currency, budget], (int)DCFrequencyId, DayIndex, Display.All);

			if (Forecast != null)
			{
				// The main bank account is forced to recalculate with factoring included, so it
				// sees the new advances and interest; NeedsToCalculate is cleared after.
				Forecast.MainBankAccount.NeedsToCalculate = true;
				Forecast.MainBankAccount.CalculateWithoutFactoring = false;         
				Forecast.MainBankAccount.Calculate(true);
				Forecast.MainBankAccount.NeedsToCalculate = false;
			}
		}
	}
}
