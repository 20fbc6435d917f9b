/*
 * Computes amounts from the separately invoiced income records selected by this derivation, with
 * the method chosen by the budget data's DerivationSubType. GetSeparatelyInvoicedSource sums the
 * selected records' figures, which the factoring setting can turn into a running balance. Two
 * subtypes size an overdraft-style amount per period. They recalculate the main bank account,
 * track a bank balance, and take the shortfall capped by balance times Percentage and by the
 * facility amount. The cash receipts subtype and the default path weight the source by Percentage
 * and ResultSign for Calculator.CalculateBudgetResult.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    public class AsPercentageOfSeperatelyInvoicedIncome : AsOfInputData<TradeDebtorsSeparateInvoice>
    {
        /// <summary>
        /// Multiplier is always null here, and Percentage is the only declared input.
        /// </summary>
        public override InputData Multiplier
        {
            get { return null; }
        }

        public virtual Percentages Percentage
        {
            get
            {
                // Percentage is looked up from the children on every access rather than cached.
                return this.GetChild<Percentages>();
            }
        }
		 
        public override IEnumerable<ValueList> Inputs
        {
            get
            {
                yield return Percentage;
            }
        }

        public AsPercentageOfSeperatelyInvoicedIncome(ForecastEntity parent)
            : base(parent)
        {
        }

        public AsPercentageOfSeperatelyInvoicedIncome(Node node)
            : base(node)
        {
        }

        

        public override void Calculate(Currency currency, Budget budget)
        {
            if (this.BudgetData.DerivationSubType == NodeType.AsPercentageOfSeperatelyInvoicedIncome)
            {
                // The null-conditional chain leaves odMaxLimit null when the main bank account or
                // any link to its facility amount is missing; in that case the loop treats the
                // limit as 0.
                ValueList odMaxLimit = this.BudgetData.Forecast.MainBankAccount?.BankOverdraftInterest?.CalculateOverdraftInterest?.FacilityAmount;

                // The parent entity must be a FinancingRecord whose FinanceInterest is a
                // FinanceInterest. The facility amount read here caps each period's result.
                ValueList overdraftCalLimit = ((FinanceInterest)(this.BudgetData.ParentEntity as FinancingRecord).FinanceInterest).CalculateOverdraftInterest.FacilityAmount;

                TempValueList sourceValues = GetSeparatelyInvoicedSource(currency, budget);
                Derivable balance;
                // With factoring on, the source becomes a running balance: with sourceValues[-1] =
                // 100, [0] = 20 and [1] = -30, balance holds 120 and then 90. Without factoring,
                // each period's gross invoices are used as they are.
                if (this.Forecast.Settings.IsFactoringDebtorsBalance)
                {
                    balance = new TempValueList(sourceValues);
                    decimal value = sourceValues[-1];
                    for (int i = sourceValues.StartIndex; i <= sourceValues.EndIndex; i++)
                    {
                        value = value + sourceValues[i];
                        balance[i] = value;
                    }
                }
                else
                    balance = new TempValueList(sourceValues);
                // The budget data is cleared before the finance charges and the main bank account
                // are recalculated. As a result, the bank balance read below is computed while
                // this item holds no values.
                this.BudgetData[currency, budget].Reset();
                Derivable odComponent = new TempValueList(this.BudgetData[currency, budget]);
                this.BudgetData[currency, budget].Copy(odComponent);

                ((FinancingRecord)this.BudgetData.ParentEntity).FinanceCharges.Derivation.Calculate(currency, budget);
                // Both flags are raised only around this one Calculate(true) call and cleared
                // straight after, so the CalculateWithoutFactoring mode applies to that call
                // alone.
                this.BudgetData.Forecast.MainBankAccount.NeedsToCalculate = true;
                this.BudgetData.Forecast.MainBankAccount.CalculateWithoutFactoring = true;
                this.BudgetData.Forecast.MainBankAccount.Calculate(true);
                this.BudgetData.Forecast.MainBankAccount.CalculateWithoutFactoring = false;
                this.BudgetData.Forecast.MainBankAccount.NeedsToCalculate = false;
                ValueList mainBankDeductionBalance = this.BudgetData.Forecast.MainBankAccount.BankBalance[currency, budget];
                decimal bankBalance = 0;

                // bankBalance starts from the bank balance at index -1 and then accumulates each
                // period's value from the same list.
                decimal prevBankBalance = mainBankDeductionBalance[-1] + 0;
               
                bankBalance = bankBalance + prevBankBalance;
                // Balance is rounded here; the loop below works from
                // balance[i] * Percentage[i].
                balance.Copy(balance.RoundValues());
                for (int i = this.BudgetData.StartIndex; i <= this.BudgetData.EndIndex; i++)
                {
                    // With nothing selected, every period is set to 0 and the bank balance is not
                    // accumulated.
                    if (this.SelectedNodeIds.Count() == 0)
                    {
                        odComponent[i] = 0;
                        continue;
                    }
                    bankBalance = bankBalance + mainBankDeductionBalance[i];
                    odComponent[i] = 0;
                    // An amount is produced only when the accumulated bank balance is negative and
                    // larger in size than odMaxLimit[i]. The part beyond the limit is the amount
                    // needed.
                    if (bankBalance < 0)
                    {
                        decimal odLimitNeeded = 0;
                        decimal odlimitActual = (odMaxLimit == null) ? 0 : odMaxLimit[i];
                        if (Math.Abs(bankBalance) > odlimitActual)
                        {
                            odLimitNeeded = Math.Abs(bankBalance) - odlimitActual;
                            // The nested branches take the smallest of three values: the amount
                            // needed, balance[i] × Percentage[i], and overdraftCalLimit[i] when
                            // that limit is positive. Example: a bank balance of -500 with a limit
                            // of 200 needs 300; a balance of 1000 at 0.2 gives 200; a facility of
                            // 150 then yields 150. A non-positive weighted balance leaves the
                            // period at 0.
                            if (balance[i] * this.Percentage[i] > 0)
                            {
                                if (overdraftCalLimit[i] > 0)
                                {
                                    if (balance[i] * this.Percentage[i] <= overdraftCalLimit[i])
                                    {
                                        if (odLimitNeeded > balance[i] * this.Percentage[i])
                                        {
                                            odComponent[i] = balance[i] * this.Percentage[i];
                                        }
                                        else
                                        {
                                            odComponent[i] = odLimitNeeded;
                                        }
                                    }
                                    else
                                    {
                                        if (balance[i] * this.Percentage[i] > overdraftCalLimit[i])
                                        {
                                            if (odLimitNeeded > overdraftCalLimit[i])
                                            {
                                                odComponent[i] = overdraftCalLimit[i];
                                            }
                                            else
                                            {
                                                odComponent[i] = odLimitNeeded;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (odLimitNeeded > balance[i] * this.Percentage[i])
                                    {
                                        odComponent[i] = balance[i] * this.Percentage[i];
                                    }
                                    else
                                    {
                                        odComponent[i] = odLimitNeeded;
                                    }
                                }
                            }
                        }
                    }
                }
               
                // The per-period amounts are signed with ResultSign before they replace the budget
                // data.
                this.BudgetData[currency, budget].Copy(odComponent.Multiply(ResultSign));
            }
            else if (this.BudgetData.DerivationSubType == NodeType.AsPercentageOfSeperatelyInvoicedCashReceipts)
            {
                // Cash receipts always use a running total of the source, whatever the factoring
                // setting, and then weight it by Percentage and ResultSign.
                var sourceValues = GetSeparatelyInvoicedSource(currency, budget);
                Derivable balance = new TempValueList(sourceValues);
                decimal value = sourceValues[-1];
                for (int i = sourceValues.StartIndex; i <= sourceValues.EndIndex; i++)
                {
                    value = value + sourceValues[i];
                    balance[i] = value;
                }
                balance.Multiply(this.Percentage).Multiply(ResultSign);
                Calculator.CalculateBudgetResult(this.BudgetData, currency, budget, balance.RoundValues());
            }
            else if (this.BudgetData.DerivationSubType == NodeType.AsPercentageofSeparateInvoiceIncomeForOverdraft)
            {
                // Applies the same facility cap as the income subtype. The difference is that the
                // shortfall is measured against a target taken from the record's options, rather
                // than against zero and the overdraft limit.
                ValueList overdraftCalLimit = ((FinanceInterest)(this.BudgetData.ParentEntity as FinancingRecord).FinanceInterest).CalculateOverdraftInterest.FacilityAmount;

                TempValueList sourceValues = GetSeparatelyInvoicedSource(currency, budget);
                Derivable balance;
                if (this.Forecast.Settings.IsFactoringDebtorsBalance)
                {
                    balance = new TempValueList(sourceValues);
                    decimal value = sourceValues[-1];
                    for (int i = sourceValues.StartIndex; i <= sourceValues.EndIndex; i++)
                    {
                        value = value + sourceValues[i];
                        balance[i] = value;
                    }

                }
                else
                    balance = new TempValueList(sourceValues);

                // Balance is rounded before the loop, so every weighted comparison below uses
                // rounded values.
                balance.Copy(balance.RoundValues());
               
                this.BudgetData[currency, budget].Reset();
                
                Derivable odComponent = new TempValueList(this.BudgetData[currency, budget]);
                this.BudgetData[currency, budget].Copy(odComponent);
                this.BudgetData.Forecast.MainBankAccount.NeedsToCalculate = true;
                this.BudgetData.Forecast.MainBankAccount.CalculateWithoutFactoring = true;
                this.BudgetData.Forecast.MainBankAccount.Calculate(true);
                this.BudgetData.Forecast.MainBankAccount.CalculateWithoutFactoring = false;
                this.BudgetData.Forecast.MainBankAccount.NeedsToCalculate = false;

                ValueList mainBankDeductionBalance = this.BudgetData.Forecast.MainBankAccount.BankBalance[currency, budget];

                ValueList cashOut = ((FinancingRecord)this.BudgetData.ParentEntity).LoanCashOut[currency, budget];
                // The target is the value of the record's first option, read as a DecimalEntry.
                decimal? loanTarget = ((DecimalEntry)this.BudgetData.Record.RecordOptions.FirstOrDefault()).Value;
                decimal target = decimal.Parse(loanTarget.ToString());
                ValueList balanceVL = ((FinancingRecord)this.BudgetData.ParentEntity).LoanBalance[currency, budget];

                // The starting balance combines the bank balance and the loan balance at index -1.
                // Each period then adds the bank list value and the loan cash out.
                decimal bankBalance = mainBankDeductionBalance[-1] + balanceVL[-1];

                for (int i = this.BudgetData.StartIndex; i <= this.BudgetData.EndIndex; i++)
                {
                    if (this.SelectedNodeIds.Count() == 0)
                    {
                        odComponent[i] = 0;
                        continue;
                    }

                    bankBalance = bankBalance + mainBankDeductionBalance[i];
                    bankBalance = bankBalance + cashOut[i];
                    odComponent[i] = 0;
                    decimal neededLimit = 0;

                    // With a positive target, the amount needed is target - bankBalance: a target
                    // of 1000 against a balance of 400 needs 600, and a balance at or above the
                    // target skips the period. With a zero or negative target, a balance below it
                    // needs |bankBalance| - |target|, so -500 against -200 needs 300.
                    if (target > 0)
                    {
                        if (bankBalance >= target)
                            continue;

                        neededLimit = target - bankBalance;

                        // As in the income subtype, the amount is the smallest of the need,
                        // balance[i] × Percentage[i], and any positive overdraftCalLimit[i]. A
                        // non-positive weighted balance gives 0.
                        if (balance[i] * this.Percentage[i] > 0)
                        {
                            if (overdraftCalLimit[i] > 0)
                            {
                                if (balance[i] * this.Percentage[i] <= overdraftCalLimit[i])
                                {
                                    if (neededLimit > balance[i] * this.Percentage[i])
                                    {
                                        odComponent[i] = balance[i] * this.Percentage[i];
                                    }
                                    else
                                    {
                                        odComponent[i] = neededLimit;
                                    }
                                }
                                else
                                {
                                    if (balance[i] * this.Percentage[i] > overdraftCalLimit[i])
                                    {
                                        if (neededLimit > overdraftCalLimit[i])
                                        {
                                            odComponent[i] = overdraftCalLimit[i];
                                        }
                                        else
                                        {
                                            odComponent[i] = neededLimit;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (neededLimit > balance[i] * this.Percentage[i])
                                {
                                    odComponent[i] = balance[i] * this.Percentage[i];
                                }
                                else
                                {
                                    odComponent[i] = neededLimit;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (bankBalance < target)
                        {
                            neededLimit = Math.Abs(bankBalance) - Math.Abs(target);
                            if (balance[i] * this.Percentage[i] > 0)
                            {
                                if (overdraftCalLimit[i] > 0)
                                {
                                    if (balance[i] * this.Percentage[i] <= overdraftCalLimit[i])
                                    {
                                        if (neededLimit > balance[i] * this.Percentage[i])
                                        {
                                            odComponent[i] = balance[i] * this.Percentage[i];
                                        }
                                        else
                                        {
                                            odComponent[i] = neededLimit;
                                        }
                                    }
                                    else
                                    {
                                        if (balance[i] * this.Percentage[i] > overdraftCalLimit[i])
                                        {
                                            if (neededLimit > overdraftCalLimit[i])
                                            {
                                                odComponent[i] = overdraftCalLimit[i];
                                            }
                                            else
                                            {
                                                odComponent[i] = neededLimit;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (neededLimit > balance[i] * this.Percentage[i])
                                    {
                                        odComponent[i] = balance[i] * this.Percentage[i];
                                    }
                                    else
                                    {
                                        odComponent[i] = neededLimit;
                                    }
                                }
                            }
                        }
                    }
                    // The amount drawn is added to the running balance, so later periods need only
                    // what is still short of the target.
                    bankBalance = bankBalance + odComponent[i];
                }

                this.BudgetData[currency, budget].Copy(odComponent.Multiply(ResultSign));
            }
            else
            {
                // For the default subtype, factoring weights a running balance of the source,
                // while no factoring weights each period's gross invoices. Both apply Percentage
                // and ResultSign. Both also apply the record's total what-if multiplier when the
                // budget and the record are what-ifable.
                TempValueList sourceValues = GetSeparatelyInvoicedSource(currency, budget);
                if (this.Forecast.Settings.IsFactoringDebtorsBalance)
                {
                    Derivable balance = new TempValueList(sourceValues);
                    decimal value = sourceValues[-1];
                    for (int i = sourceValues.StartIndex; i <= sourceValues.EndIndex; i++)
                    {
                        value = value + sourceValues[i];
                        balance[i] = value;
                    }
                    balance.Multiply(this.Percentage).Multiply(ResultSign);
                    if (budget.IsWhatIfable && this.Record.IsWhatIfable)
                    {
                        balance.Multiply((this.Record as WhatIfable).TotalWhatIfMultiplier[budget]);
                    }
                    Calculator.CalculateBudgetResult(this.BudgetData, currency, budget, balance.RoundValues());
                }
                else
                {
                    Derivable sale = new TempValueList(sourceValues);
                    sale.Multiply(this.Percentage).Multiply(ResultSign);
                    if (budget.IsWhatIfable && this.Record.IsWhatIfable)
                    {
                        sale.Multiply((this.Record as WhatIfable).TotalWhatIfMultiplier[budget]);
                    }
                    Calculator.CalculateBudgetResult(this.BudgetData, currency, budget, sale.RoundValues());
                }
                
            }

        }

        /// <summary>
        /// Sums the selected nodes whose entity is a SeparatelyInvoicedIncomeRecord. It takes each
        /// record's trade balance when factoring debtors balance is set, and its gross invoices
        /// otherwise; other selected nodes are skipped.
        /// </summary>
        private TempValueList GetSeparatelyInvoicedSource(Currency currency, Budget budget)
        {
            TempValueList sourceValues = new TempValueList(this.Forecast);

            foreach (Node node in this.SelectedNodes)
            {
                SeparatelyInvoicedIncomeRecord record = node.Entity as SeparatelyInvoicedIncomeRecord;
                if (record != null)
                {
                    if (this.Forecast.Settings.IsFactoringDebtorsBalance)
                    {
                        sourceValues.Add(new TempValueList(record.TradeBalance[currency, budget]));
                    }
                    else
                        sourceValues.Add(new TempValueList(record.GrossInvoices[currency, budget]));
                }
            }

            return sourceValues;
        }
    }
}
