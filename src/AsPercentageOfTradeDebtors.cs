/*
 * Derives receivables-financing lines from gross sales invoices and a percentage, choosing the
 * rule by the derived line's subtype. The maximum-loan and interest-charged subtypes recalculate
 * the main bank account without factoring, then walk a running balance period by period. Each
 * period gets a value only where that balance falls short of an allowance, and the value is
 * limited by the invoice amount times the percentage and by a per-period cap. The
 * factoring-repayment subtype takes a percentage of a cumulative trade-debtors series, and any
 * other subtype takes a rounded, sign-flipped percentage of the invoice sum.
 */
using System;
using System.Linq;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class AsPercentageOfTradeDebtors: AsPercentageOfSelectableQueryData<TotalGrossSalesInvoicesGrouped>
	{
		protected override int InputSign => 1;

		public AsPercentageOfTradeDebtors(ForecastEntity parent)
			: base(parent)
		{ }

		public AsPercentageOfTradeDebtors(Node node)
			: base(node)
		{ }

		public override void Calculate(Currency currency, Budget budget)
		{
			if (BudgetData.DerivationSubType == NodeType.ReceivablesLoanMaxLoan)
			{
				// The null-conditional chain yields null when no bank account or overdraft
				// settings exist, and the facility then counts as 0 below.
				ValueList facilityAmount = BudgetData.Forecast.MainBankAccount?.BankOverdraftInterest?.CalculateOverdraftInterest?.FacilityAmount;
				// The per-period cap is the facility amount from the parent financing record's
				// overdraft interest settings.
				InputData penaltyInterestRate = ((FinanceInterest)((FinancingRecord)BudgetData.ParentEntity).FinanceInterest).CalculateOverdraftInterest.FacilityAmount;

				Derivable salesInvoices = Sum[currency, budget];

				// With debtors-balance factoring, the invoices are replaced by a running total
				// that starts at the trade-debtors value at index -1 and adds each period's value.
				// For example, 100 followed by 20 and 30 gives 120 and 150.
				if (Forecast.Settings.IsFactoringDebtorsBalance)
                {

					Derivable tradeDebtorsBalance = new TempValueList(Forecast.TradeDebtorsRecord.TradeBalance[currency, budget]);
					Derivable salesInvoicesCum = new TempValueList(Sum);
					decimal valueCum = tradeDebtorsBalance[-1];
					for (int a =  Sum.StartIndex; a <= Sum.EndIndex; a++)
					{
						valueCum += tradeDebtorsBalance[a];
						((IValueList)salesInvoicesCum)[a] = valueCum;
					}
					salesInvoices = salesInvoicesCum;
                }

				// Clears the stored line and keeps a working copy of the same shape before the
				// finance charges and bank account are recalculated.
				BudgetData[currency, budget].Reset();
				Derivable result = new TempValueList(BudgetData[currency, budget]);
				BudgetData[currency, budget].Copy(result);

				((FinancingRecord)BudgetData.ParentEntity).FinanceCharges.Derivation.Calculate(currency, budget);

				// The bank balance read below comes from this recalculation with
				// CalculateWithoutFactoring set, and both flags go back to false straight after
				// the call.
				Forecast.MainBankAccount.NeedsToCalculate = true;
				Forecast.MainBankAccount.CalculateWithoutFactoring = true;
				Forecast.MainBankAccount.Calculate(true);
				Forecast.MainBankAccount.CalculateWithoutFactoring = false;
				Forecast.MainBankAccount.NeedsToCalculate = false;

				ValueList bankBalance = BudgetData.Forecast.MainBankAccount.BankBalance[currency, budget];
				decimal frbal = 0;
				// The running balance starts at the bank balance at index -1 and adds each
				// period's bank balance value in the loop.
				decimal bal = bankBalance[-1];
				frbal += bal;
				if (!Forecast.Settings.IsFactoringDebtorsBalance)
					salesInvoices.Copy(salesInvoices.Multiply(Percentage).RoundValues());


				for (int i = BudgetData.StartIndex; i <= BudgetData.EndIndex; i++)
				{
					// With no selected nodes, every period is 0.
					if (SelectedNodeIds.Count() == 0)
						((IValueList)result)[i] = 0;
					else
					{
						frbal += bankBalance[i];
						((IValueList)result)[i] = 0;

						// Only a negative balance whose size exceeds the facility produces a
						// value, and oda1 is that excess.
						if (frbal < 0)
						{
							decimal oda1 = 0;
							decimal oda = facilityAmount != null ? facilityAmount[i] : 0;
							if (Math.Abs(frbal) > oda)
							{
								oda1 = Math.Abs(frbal) - oda;
								// The result is the smallest of the excess, the invoice amount
								// times the percentage, and the cap when the cap is positive. For
								// example, balance -1500, facility 1000, invoice amount 800 and
								// cap 600 give 500. A non-positive invoice amount leaves 0.
								if ((salesInvoices[i] * Percentage[i]) > 0)
								{

									if (penaltyInterestRate[i] > 0)
									{
										if ((salesInvoices[i] * Percentage[i]) <= penaltyInterestRate[i])
										{
											if (oda1 > (salesInvoices[i] * Percentage[i]))
												((IValueList)result)[i] = salesInvoices[i] * Percentage[i];
											else
												((IValueList)result)[i] = oda1;
										}
										else if ((salesInvoices[i] * Percentage[i]) > penaltyInterestRate[i])
										{
											if (oda1 > penaltyInterestRate[i])
												((IValueList)result)[i] = penaltyInterestRate[i];
											else
												((IValueList)result)[i] = oda1;
										}

									}
									else
									{
										if (oda1 > (salesInvoices[i] * Percentage[i]))
											((IValueList)result)[i] = salesInvoices[i] * Percentage[i];
										else
											((IValueList)result)[i] = oda1;
									}
								}
							}
						}

					}
				}
				// In this branch the running balance never takes in earlier results, and the
				// sign-adjusted series is written straight into the line without rounding.
				BudgetData[currency, budget].Copy(result.Multiply(ResultSign));
			}
			else if (BudgetData.DerivationSubType == NodeType.ReceivablesRepaymentFactoring)
			{
				// For factoring repayment, the cumulative trade-debtors series is built as above
				// and then multiplied by the percentage and the sign. At 10%, the values 120 and
				// 150 become 12 and 15.
				Derivable tradeDebtorsBalance = new TempValueList(Forecast.TradeDebtorsRecord.TradeBalance[currency, budget]);
				Derivable salesInvoicesCum = new TempValueList(Sum);
				decimal valueCum = tradeDebtorsBalance[-1];
				for (int a = Sum.StartIndex; a <= Sum.EndIndex; a++)
				{
					valueCum += tradeDebtorsBalance[a];
					((IValueList)salesInvoicesCum)[a] = valueCum;
				}
				salesInvoicesCum.Multiply(Percentage).Multiply(ResultSign);

				tradeDebtorsBalance.Copy(salesInvoicesCum);
				Calculator.CalculateBudgetResult(BudgetData, currency, budget, tradeDebtorsBalance.RoundValues());
			}
			else if (BudgetData.DerivationSubType == NodeType.ReceivablesLoanInterestCharged)
			{
				ValueList penaltyInterestRate = ((FinanceInterest)((FinancingRecord)BudgetData.ParentEntity).FinanceInterest).CalculateOverdraftInterest.FacilityAmount;

				// The invoice sum is multiplied by the percentage and rounded first, and with
				// factoring it is then replaced by the cumulative trade-debtors series.
				Derivable salesInvoices = Sum[currency, budget];
				salesInvoices.Copy(salesInvoices.Multiply(Percentage).RoundValues());

				if (Forecast.Settings.IsFactoringDebtorsBalance)
				{
					Derivable tradeDebtorsBalance = new TempValueList(Forecast.TradeDebtorsRecord.TradeBalance[currency, budget]);
					Derivable salesInvoicesCum = new TempValueList(Sum);
					decimal valueCum = tradeDebtorsBalance[-1];
					for (int a = Sum.StartIndex; a <= Sum.EndIndex; a++)
					{
						valueCum += tradeDebtorsBalance[a];
						((IValueList)salesInvoicesCum)[a] = valueCum;
					}
					salesInvoices = salesInvoicesCum;
				}

				BudgetData[currency, budget].Reset();
				Derivable result = new TempValueList(BudgetData[currency, budget]);
				BudgetData[currency, budget].Copy(result);

				Forecast.MainBankAccount.NeedsToCalculate = true;
				Forecast.MainBankAccount.CalculateWithoutFactoring = true;
				Forecast.MainBankAccount.Calculate(true);
				Forecast.MainBankAccount.CalculateWithoutFactoring = false;
				Forecast.MainBankAccount.NeedsToCalculate = false;

				ValueList bankBalance = BudgetData.Forecast.MainBankAccount.BankBalance[currency, budget];
				ValueList loanCashOut = ((FinancingRecord)BudgetData.ParentEntity).LoanCashOut[currency, budget];
				// The threshold is the value of the record's first option, read as a decimal
				// entry.
				decimal? threshold = ((DecimalEntry)BudgetData.Record.RecordOptions.FirstOrDefault()).Value;
				decimal th = decimal.Parse(threshold.ToString());
				ValueList loanBalance = ((FinancingRecord)BudgetData.ParentEntity).LoanBalance[currency, budget];
				// The running balance starts at the opening bank balance plus the opening loan
				// balance, and each period adds its bank balance and loan cash out.
				decimal frbal = bankBalance[-1] + loanBalance[-1];
				for (int i = BudgetData.StartIndex; i <= BudgetData.EndIndex; i++)
				{
					if (SelectedNodeIds.Count() == 0)
						((IValueList)result)[i] = 0;
					else
					{
						frbal += bankBalance[i];
						frbal += loanCashOut[i];
						((IValueList)result)[i] = 0;

						decimal bal1 = 0;

						// A non-positive threshold counts the shortfall by size. For example,
						// threshold -1000 and balance -1600 give 600.
						if (th <= 0)
						{
							if (frbal < th)
							{
								bal1 = Math.Abs(frbal) - Math.Abs(th);
								// Both threshold cases then take the smallest of the shortfall,
								// the invoice amount times the percentage, and the positive cap,
								// as in the maximum-loan case.
								if ((salesInvoices[i] * Percentage[i]) > 0)
								{
									if (penaltyInterestRate[i] > 0)
									{
										if ((salesInvoices[i] * Percentage[i]) <= penaltyInterestRate[i])
										{
											if (bal1 > (salesInvoices[i] * Percentage[i]))
												((IValueList)result)[i] = salesInvoices[i] * Percentage[i];
											else
												((IValueList)result)[i] = bal1;
										}
										else if ((salesInvoices[i] * Percentage[i]) > penaltyInterestRate[i])
										{
											if (bal1 > penaltyInterestRate[i])
												((IValueList)result)[i] = penaltyInterestRate[i];
											else
												((IValueList)result)[i] = bal1;
										}
									}
									else
									{
										if (bal1 > (salesInvoices[i] * Percentage[i]))
											((IValueList)result)[i] = salesInvoices[i] * Percentage[i];
										else
											((IValueList)result)[i] = bal1;
									}
								}
							}
						}
						else
						{
							// A positive threshold counts the gap below it. For example, threshold
							// 500 and balance 200 give 300.
							if (frbal < th)
							{
								bal1 = th - frbal;
								if ((salesInvoices[i] * Percentage[i]) > 0)
								{
									if (penaltyInterestRate[i] > 0)
									{
										if ((salesInvoices[i] * Percentage[i]) <= penaltyInterestRate[i])
										{
											if (bal1 > (salesInvoices[i] * Percentage[i]))
												((IValueList)result)[i] = salesInvoices[i] * Percentage[i];
											else
												((IValueList)result)[i] = bal1;
										}
										else if ((salesInvoices[i] * Percentage[i]) > penaltyInterestRate[i])
										{
											if (bal1 > penaltyInterestRate[i])
												((IValueList)result)[i] = penaltyInterestRate[i];
											else
												((IValueList)result)[i] = bal1;
										}
									}
									else
									{
										if (bal1 > (salesInvoices[i] * Percentage[i]))
											((IValueList)result)[i] = salesInvoices[i] * Percentage[i];
										else
											((IValueList)result)[i] = bal1;
									}
								}
							}
						}

						// Each period's result is added to the running balance, so an amount
						// granted now reduces later shortfalls.
						frbal += result[i];
					}
				}



				BudgetData[currency, budget].Copy(result.Multiply(ResultSign));
			}
			else
			{
				Derivable result;
				// Any other subtype zeroes the invoice-shaped series when no nodes are selected,
				// and otherwise uses the invoice sum as it is.
				if (SelectedNodeIds.Count() == 0)
				{
					result = new TempValueList(Sum[currency, budget]);
					for (int i = result.StartIndex; i <= result.EndIndex; ++i)
					{
						((IValueList)result)[i] = 0;
					}
				}
				else
				{
					result = new TempValueList(Sum[currency, budget]);
				}
				// The bad debts are a cost, held negative as the provisions entered are.
				result.Multiply(Percentage).Multiply(-ResultSign).RoundValues();
				BudgetData[currency, budget].Copy(result);
			}
		}
	}
}
