/*
 * Static forecasting calculations over per-period value lists, where index -1 is read as the
 * opening amount and periods up to Forecast.CurrentActualsIndex are actuals. Most routines read
 * source lists for one currency and budget, work in temporary lists, round them and copy the
 * results into result lists. A common pattern is to back-calculate one list from entered balances
 * in the actual periods, then roll a running balance forward through the forecast periods. The
 * methods spread totals over periods, schedule when invoices are paid, and derive stock, debtors,
 * depreciation, bank interest, tax, wages and daily cash flow figures.
 */
using Math = System.Math;
using Dalrilia.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalrilia.DataAccessLayer;
using System.Windows;
using System.Threading;

namespace Dalrilia.Model
{
    public class Calculator 
    {
        public static bool TerminateBackground = false;

        public static bool _isMultitasking = false;

        static Object key = new object();


        /// <summary>
        /// True when both arrays hold the same set of distinct elements. Intersect and Union both
        /// drop duplicates, and their counts match only if neither array has an element the other
        /// lacks. Order and repeats are ignored, so {1,1,2} and {2,1} compare equal. For {1,2}
        /// against {2,3} the intersection has 1 element and the union 3, so the result is false.
        /// LINQ throws ArgumentNullException if either array is null.
        /// </summary>
        public static bool ArraysAreEqual<T>(T[] arrayA, T[] arrayB)
        {
           return arrayA.Intersect(arrayB).Count() == arrayA.Union(arrayB).Count();
        }

        /// <summary>
        /// Takes the cycle totals of the entity, spreads them out evenly across the periods making sure the result rounded properly
        /// </summary>
        /// <param name="cycleTotals">The entity that is spread</param>
        /// <param name="result">The results of the calculation</param>
        public static void Profile(DisplayableValueList result, Derivable cycleTotals, Derivable profile, string wagesEntity=null)
        {
            // Cycle c owns a contiguous block of PeriodsPerCycle periods. With 12 periods per
            // cycle, cycle 0 is spread over periods 0 to 11 and cycle 1 over 12 to 23. Each cycle
            // total goes to SpreadValue with the same profile weights, so actuals handling and
            // rounding happen separately for each cycle.
            for (int c = 0; c <= cycleTotals.EndIndex; c++)
            {
                int startIndex = c * result.Forecast.PeriodsPerCycle;
                int endIndex = startIndex + result.Forecast.PeriodsPerCycle - 1;
                decimal cycleTotal = cycleTotals[c];

               SpreadValue(result, cycleTotal, startIndex, endIndex, profile, wagesEntity);
            }
        }

      

        /// <summary>
        /// Spreads the value evenly across the number of periods and makes sure the result are rounded properly
        /// </summary>
        /// <param name="result">The value lisct to put the profiled values into</param>
        /// <param name="value">the amount to spread</param>
        /// <param name="startIndex">The start index of the calculation</param>
        /// <param name="endIndex">The end Index of the calculation</param>
        public static void SpreadValue(Derivable result, decimal value, int startIndex, int endIndex, Derivable profile, string wagesEntity=null)
        {
            // A reversed range is rejected before anything is written to result.
            if (startIndex > endIndex)
            {
                throw new System.ArgumentException("Start Period > End Period: " + startIndex + " > " + endIndex);
            }

            Forecast forecast = result.Forecast;

            // Used to ensure that the balance adds up to the total to be profiled
            Derivable balance = new TempValueList(forecast);

            // divisor becomes the sum of profile weights over the whole requested range, actual
            // periods included. sumOfProfileForActuals is the part that falls on actual periods,
            // so divisor minus it is the weight left for the periods still to be filled.
            decimal divisor = 0;
            //Calculate the total we are profiling against
            decimal sumOfProfileForActuals = decimal.Zero;

            // For profiling results and invoice are done as accumulations
            if (wagesEntity != "Wages" && !(result is Profile) && startIndex <= forecast.CurrentActualsIndex) {
                // Reached only when the range starts inside the actuals, wagesEntity is not
                // "Wages" and result is not a Profile. Any wagesEntity other than "PNLRecord"
                // always takes the actuals into account. "PNLRecord" does so unless
                // DisableActualsProfileCalculation is set; then the final else spreads the full
                // value over the whole range.
                if (wagesEntity != "PNLRecord") {
                    for (int a = startIndex; a <= forecast.CurrentActualsIndex; a++) {
                        // Amounts already recorded in the actual periods are taken off the total,
                        // so only the rest is spread. A total of 1200 with 500 already in actuals
                        // leaves 700 for the forecast periods.
                        value -= result[a];
                    }

                    for (int a = startIndex; a <= endIndex; a++) {
                        divisor += profile[a];
                    }

                    for (int i = startIndex; i <= forecast.CurrentActualsIndex; i++) {
                        sumOfProfileForActuals += profile[i];
                    }

                    // From here on only forecast periods are written. If the actuals reach past
                    // endIndex, startIndex ends up above endIndex, both writing loops below do
                    // nothing, and result is left untouched.
                    startIndex = forecast.CurrentActualsIndex + 1;
                } else if (!forecast.Settings.DisableActualsProfileCalculation) {
                    for (int a = startIndex; a <= forecast.CurrentActualsIndex; a++) {
                        value -= result[a];
                    }

                    for (int a = startIndex; a <= endIndex; a++) {
                        divisor += profile[a];
                    }

                    for (int i = startIndex; i <= forecast.CurrentActualsIndex; i++) {
                        sumOfProfileForActuals += profile[i];
                    }

                    startIndex = forecast.CurrentActualsIndex + 1;
                } else {
                    // Actuals are not subtracted in this case. The whole value is weighted over
                    // every period in the range, and the writing loops below cover the actual
                    // periods as well.
                    for (int a = startIndex; a <= endIndex; a++) {
                        divisor += profile[a];
                    }
                }
            } else if (wagesEntity != "Wages") {
                // Ranges that start after the actuals, and every Profile result, use the plain
                // profile sum. Nothing is subtracted and sumOfProfileForActuals stays 0.
                for (int a = startIndex; a <= endIndex; a++) {
                    divisor += profile[a];
                }
            } else {
                // For wages actuals are not subtracted.
                for (int a = startIndex; a <= endIndex; a++) {
                    divisor += profile[a];
                }
            }

            // If the profile is 0 we are setting the values to 0 an returning
            if (divisor == 0) {
                // With no profile weight there is nothing to apportion, so each period still in
                // range is set to 0 instead of dividing by zero. After the actuals adjustment this
                // clears only the forecast part of the range.
                for (int j = startIndex; j <= endIndex; j++) {
                    result[j] = 0;
                }

                return;
    	    }

            // Rounding works on cumulative targets. Each period's share is the rounded cumulative
            // amount minus everything already handed out, so rounding differences do not pile up
            // and the pieces add up to the rounded whole. With value 100, three equal weights and
            // 0 decimal places, the cumulative targets are 33, 67 and 100, giving 33, 34 and 33.
            decimal cumulativeProfile = 0;
            decimal totalRoundedValue = 0;

            // The denominator leaves out the actual periods' weight. The cumulative weight of the
            // periods being filled therefore reaches the denominator exactly at endIndex, and the
            // last target equals the whole remaining value.
            for (int i = startIndex; i <= endIndex; i++)
            {              
                // Calculate the running total
                cumulativeProfile += profile[i];

                // The cumulative total of the totalised rounded values 
                // This ensures that the numbers are spread out properly and the total spread adds up to the total being spread
                balance[i] += Math.Round(value * cumulativeProfile/ (divisor - sumOfProfileForActuals), result.DecimalPlaces, MidpointRounding.AwayFromZero) - totalRoundedValue;
                totalRoundedValue += balance[i];
            }

            // Periods inside the spread range but outside result's own StartIndex..EndIndex are
            // written as 0 instead of their share, and that share is not stored anywhere else.
            for (int i = startIndex; i <= endIndex; i++)
            {
                // Only want to store first level derived data that are between date periods and periods grid dates
                if (i < result.StartIndex || i > result.EndIndex)
                {
                    result[i] = 0;
                }
                else
                {
                    result[i] = balance[i];
                }
            }
        }


        /// <summary>
        /// Calculates the payment amount for a principal paid over a number of periods at the given rate
        /// </summary>
        /// <param name="principle">Total amount of the payment</param>
        /// <param name="rate">The rate of the perdiod the payment to be made over</param>
        /// <param name="term">The number of periods the principal is spread over</param>
        /// <returns>The payment amount</returns>
        public static double TermPayment(double principle, double rate, int term)
        {
            // Level payment of an annuity: principal × (r + r / ((1 + r)^n − 1)), which equals
            // principal × r / (1 − (1 + r)^−n). For 1000 at 0.01 per period over 12 periods,
            // 1.01^12 ≈ 1.126825, the factor is about 0.088849 and the payment about 88.85. A rate
            // of 0 makes the second term 0/0, so the double result is NaN.
            double paymentAmt = (rate + (rate / (Math.Pow((1 + rate), term) - 1))) * principle;

            return paymentAmt;
        }

        public static double TermPayment(decimal principle, decimal rate, decimal term)
        {
            // Converts the inputs to double and rounds a fractional term up, so 11.2 periods is
            // treated as 12.
            return TermPayment(Convert.ToDouble(principle), Convert.ToDouble(rate), Convert.ToInt32(Math.Ceiling(term)));
        }

        public static decimal FixFloatingPoint(decimal value)
        {
            // Rounds to 18 decimal places with midpoints away from zero. This drops the trailing
            // digits that chained decimal division leaves behind: 1/3 × 3 gives
            // 0.9999999999999999999999999999, which becomes 1.
            return Math.Round(value,18, MidpointRounding.AwayFromZero);
        }

        public static double RoundAwayZero(double number, int decimalPlaces)
        {
            if (number > 0)
            {
                // Any fraction beyond decimalPlaces pushes the magnitude up, not only halves.
                // 1.231 at 2 places becomes 1.24 and −1.231 becomes −1.24; exactly 0 returns 0.
                return (Math.Ceiling(number * Math.Pow(10, decimalPlaces))) / Math.Pow(10, decimalPlaces);
            }
            else if (number < 0)
            {
                return (Math.Floor(number * Math.Pow(10, decimalPlaces))) / Math.Pow(10, decimalPlaces);
            }
            else
            {
                return 0;
            }
        }

        public static decimal RoundOff(decimal number, int interval)
        {
            // Rounds to the nearest multiple of interval, working on the magnitude so negatives
            // mirror positives; an exact half rounds away from zero. With interval 100, 1234
            // becomes 1200, 1250 becomes 1300 and −1250 becomes −1300. Zero is returned as is. An
            // interval of 0 makes the decimal % throw DivideByZeroException.
            bool rounddown = number < 0;

            if (number != 0)
            {
                if (rounddown)
                {
                    number *= -1;
                }

                decimal num1 = number % interval;

                if (num1 != 0)
                {
                    // num1 is the distance above the lower multiple. Below half the interval it is
                    // removed; otherwise the gap up to the next multiple is added.
                    number += (num1 < (decimal)interval/2 ? (-num1) : interval - num1);
                }
            }

            if (rounddown)
            {
                number *= -1;
            }

            return number;
        }

        public static decimal RoundAwayZero(decimal number, int decimalPlaces)
        {
            if (number > 0)
            {
                // Decimal version of the away-from-zero rounding. The scale factor is cast to int,
                // so decimalPlaces must stay between 0 and 9. 2.001 at 2 places gives 2.01, −2.001
                // gives −2.01, and 0 returns 0.
                return (Math.Ceiling(number * (int)Math.Pow(10, decimalPlaces))) / (int)Math.Pow(10, decimalPlaces);
            }
            else if (number < 0)
            {
                return (Math.Floor(number * (int)Math.Pow(10, decimalPlaces))) / (int)Math.Pow(10, decimalPlaces);
            }
            else
            {
                return 0;
            }
        }

        public static decimal RoundTowardsZero(decimal number, int decimalPlaces)
        {
            if (number > 0)
            {
                // Truncates toward zero at decimalPlaces: 1.239 at 2 places gives 1.23 and −1.239
                // gives −1.23. It has the same 0 to 9 limit on the int scale factor.
                return (Math.Floor(number * (int)Math.Pow(10, decimalPlaces))) / (int)Math.Pow(10, decimalPlaces);
            }
            else if (number < 0)
            {
                return (Math.Ceiling(number * (int)Math.Pow(10, decimalPlaces))) / (int)Math.Pow(10, decimalPlaces);
            }
            else
            {
                return 0;
            }
        }

        public static IList<Month> GetPaymentMonths(Month startMonth, NodeType paymentTo)
        {
            // Uses the integer value of paymentTo as a month step and returns the month numbers 0
            // to 11 that are multiples of it: 3 yields months 0, 3, 6 and 9, and 1 yields all
            // twelve. A negative value also yields all twelve. The modulo is evaluated first, so a
            // value of 0 throws DivideByZeroException.
            IList<Month> paymentMonths = new List<Month>();

            for (int i = 0; i < 12; i++)
            {
                if (i % (int)paymentTo == 0 || (int)paymentTo < 0)
                {
                    paymentMonths.Add((Month)i);
                }
            }

            return paymentMonths;
        }

        /// <summary>
        /// Builds result.Pattern, an array holding, per period, the invoiced amounts that fall due
        /// in it, by moving each invoice forward by its days of credit. Credit is split into whole
        /// periods plus a fraction, and the fractional share lands one period later than the rest.
        /// Periods before balance.StartIndex instead get result values back-calculated from
        /// invoices and entered balances, and their closing balance is scheduled as one amount.
        /// When topUp is given, the invoice list itself is rewritten.
        /// </summary>
        public static void DaysCredit(ValueList result, Derivable invoice, Derivable balance, Derivable daysCredits, Derivable topUp, InvoicesAllocationMethod invoicesAllocationMethod)
        {
            if (invoice == null)
            {
                return;
            }

            Forecast forecast = result.Forecast;

            Derivable numberOfDaysPerPeriod = new TempValueList(forecast);
            // Day counts come from PopulateDaysPerPeriod with its default kind. Each period's
            // count is the unit used to turn days of credit into periods.
            Calculator.PopulateDaysPerPeriod(numberOfDaysPerPeriod);

            if (balance == null)
            {
                balance = new TempValueList(forecast);
            }

            // Periods before balance.StartIndex are treated as already recorded, and their
            // receipts are back-calculated below. invoiceLength is the last period index, so
            // pattern has one slot per period from 0 to EndIndex.
            int actualEndIndex = balance.StartIndex;

            int invoiceLength = balance.EndIndex;

            decimal[] pattern = new decimal[invoiceLength + 1];

            decimal allInvoice = 0;

            decimal allBalance = 0;
            // received is the opening balance. openingInvoice grows below to the balance at the
            // end of the recorded periods, and that balance is what the first pass of the main
            // loop schedules.
            decimal received = balance[-1];

            decimal openingInvoice = received;

            // Back Calculate Invoice using previous period balance
            for (int i = forecast.FirstDataPeriodIndex; i < actualEndIndex; i++)
            {
                decimal tempBalance = balance[i];
                // In recorded periods the amount received is the invoice less the movement in the
                // entered balance. An invoice of 1000 with the balance rising by 300 gives 700
                // received.
                result[i] = invoice[i] - tempBalance;
                openingInvoice += tempBalance;
            }

            // The loop starts one period early. The pass at actualEndIndex − 1 (isfirst) schedules
            // the carried-out balance using the next period's credit days and length. Each later
            // pass schedules that period's invoice.
            for (int i = actualEndIndex - 1; i <= invoiceLength; i++)
            {
                bool isfirst = i == actualEndIndex - 1;
                
                decimal dayCredit = isfirst ? daysCredits[i + 1] : daysCredits[i];
                // Negative credit days count as 0. The whole amount then stays in the invoice's
                // own period, since the fractional share computed below is 0.
                dayCredit = dayCredit < decimal.Zero ? 0 : dayCredit;
                decimal divideDayCredit = isfirst ? numberOfDaysPerPeriod[i + 1] : numberOfDaysPerPeriod[i];
                divideDayCredit = divideDayCredit == 0 ? isfirst ?  numberOfDaysPerPeriod[i + 1] : numberOfDaysPerPeriod[i] : divideDayCredit;
                int pindex = i;
                decimal remmainder = 1;

                if (divideDayCredit != 0)
                {
                    // With Round_Up_Periods, any part period of credit is rounded up to whole
                    // periods. 45 days with 30-day periods becomes 60, so the whole amount moves
                    // two periods with no fractional share. Days and period lengths are truncated
                    // to int here.
                    if (invoicesAllocationMethod == InvoicesAllocationMethod.Round_Up_Periods)
                    {
                        if (((int)dayCredit % (int)divideDayCredit) != 0)
                        {
                            dayCredit = ((((int)dayCredit / (int)divideDayCredit) + 1) * ((int)divideDayCredit));
                        }
                    }

                    // pindex is the period reached after the whole periods of credit, and
                    // remmainder is the leftover fraction of a period. For 45 days and 30-day
                    // periods, pindex is i + 1 and remmainder 0.5, so half lands in i + 1 and half
                    // in i + 2. If the period length is 0, pindex stays at i with remmainder 1,
                    // putting everything in i + 1.
                    pindex = i + ((int)dayCredit / (int)divideDayCredit);
                    remmainder = ((int)dayCredit % (int)divideDayCredit) / divideDayCredit;
                }

                decimal remmainderValue;

                if (isfirst)
                {
                    if (topUp != null)
                    {
                        allBalance = openingInvoice;
                    }
                    remmainderValue = openingInvoice;
                }
                else
                {
                    if (topUp != null)
                    {
                        // With topUp, allInvoice is the running topUp total and allBalance the
                        // amount outstanding. The receipts already scheduled into this period are
                        // taken off. The period's invoice is then rewritten to the amount that
                        // brings outstanding back up to allInvoice, never below 0, and it is
                        // scheduled like any other invoice.
                        allInvoice += topUp[i];
                        allBalance -= pattern[i];
                        allBalance += invoice[i] = Math.Max(allInvoice - allBalance, decimal.Zero);
                    }
                    remmainderValue = invoice[i];
                }
                // The fractional share is rounded to the result's decimal places and the other
                // part takes the difference, so the two always add up to the amount being
                // scheduled.
                decimal remmainderValueAmount = Math.Round(remmainderValue * remmainder, result.DecimalPlaces, MidpointRounding.AwayFromZero);
                decimal pindexMinusOneAmount = remmainderValue - remmainderValueAmount;


                // These if statements are stop bugs whereby the first period with an invoice of zero have their invoice value allocated to the first from the opening value as they are in the
                // past so dates will be displayed to the same period as the published dates of the imported invoice
                bool movedToActualEnd = isfirst && pindex < actualEndIndex;

                // movedToActualEnd is true only on the first pass when the credit covers no whole
                // period. Both parts then land in actualEndIndex instead of the last recorded
                // period, and pindex is not advanced for the second part.
                if (movedToActualEnd)
                {
                    pindex = actualEndIndex;
                }

                // Targets beyond the last period are dropped, so amounts whose credit runs past
                // the forecast end are missing from the pattern.
                if (pindex < pattern.Length)
                {
                    // With no actual periods, the opening balance is spread evenly over the whole
                    // periods of credit (all in the first period for less than one) and not also
                    // placed by the split.
                    if (isfirst && actualEndIndex == 0)
                    {
                        // periods is the number of whole credit periods, at least 1. With 60 days
                        // over 30-day periods it is 2, so an opening of 1000 puts 500 in each of
                        // periods 0 and 1. These slots are assigned rather than added to, and
                        // remmainderValueAmount is zeroed so this pass places nothing more.
                        int periods = Math.Max((int)dayCredit / (int)divideDayCredit, 1);
                        for (int j = 0; j < periods; j++)
                        {
                            pattern[j] = received / periods;
                        }
                        remmainderValueAmount = 0;
                    }
                    else
                    {
                        pattern[pindex] += pindexMinusOneAmount;
                    }
                }

                if (!movedToActualEnd)
                {
                    pindex++;
                }

                

                // The fractional share goes one period after the whole-period target, with the
                // same end-of-forecast cut-off.
                if (pindex < pattern.Length)
                {
                    pattern[pindex] += remmainderValueAmount;
                }
            }

            // Only the pattern is handed to result here. Result's own period values were set only
            // for the recorded periods above.
            result.Pattern = pattern;
        }

        /// <summary>
        /// Runs cal once for every currency and budget pair. All budgets are done for the first
        /// currency before moving to the next.
        /// </summary>
        internal static void Calculate(BudgetDependedCalculatable cal, IEnumerable<Currency> currencies, IEnumerable<Budget> budgets)
        {
            foreach (Currency currency in currencies)
            {
                foreach (Budget budget in budgets)
                {
                    cal.Calculate(currency, budget);
                }
            }
        }


        /// <summary>
        /// Builds a per-period conversion factor created with decimal.One, using each Currency
        /// directly as a per-period operand. The factor is divided by fromCurrency, then multiplied
        /// by toCurrency unless the target is the forecast's local currency. If from holds 2 and to
        /// holds 3, the factor is 1 / 2 × 3 = 1.5. Equal currencies leave the factor as created.
        /// </summary>
        public static Derivable GetConverionRate(Currency fromCurrency, Currency toCurrency)
        {
            // Get the local exchange rate
            Derivable exchangeRate = new TempValueList(fromCurrency.Forecast, decimal.One, 16, -1);

            if (toCurrency != fromCurrency)
            {
                exchangeRate.Divide(fromCurrency);

                if (toCurrency != fromCurrency.Forecast.LocalCurrency)
                {
                    exchangeRate.Multiply(toCurrency);
                }
            }

            return exchangeRate;
        }

        /// <summary>
        /// Derives one stock record's per-period additions or balance movements, together with
        /// obsolete-stock write-offs. If AddToStock is derived from ClosingStock, the entered
        /// balance movements are kept and additions are back-calculated. Otherwise the movement is
        /// built from usage, additions, write-offs and units sold times price per unit. Write-offs
        /// are the running balance times a provision percentage, booked in the same period or
        /// pushed writeOffTiming periods later.
        /// </summary>
        public static void StockBalance(Stock stock, Currency currency, Budget budget)
        {
            // Any exception in the body is swallowed. Periods written before it keep their new
            // values.
            try
            {
                Forecast f = budget.Forecast;
                ProvisioningRecord r = f.ObsoleteStockRecord;
                Derivable stockUsage = stock.StockUsage[currency, budget];
                Derivable addToStock = stock.AddToStock[currency, budget];
                Derivable stockBalance = stock.StockBalance[currency, budget];
                Derivable obsoleteStockWriteOff = new TempValueList(f);
                Derivable writeOffValue = new TempValueList(f);
                Derivable daysOnHand = new TempValueList(f);
                Derivable pricePerUnit = new TempValueList(f);
                Derivable obsoleteStockPercentage;
                Derivable writeoffPecentageOfOpening;
                bool isStockBalance = stock.AddToStock.Derivation is ClosingStock;
                // start..end are the balance's calculated periods. initAmt begins at the opening
                // in index -1 and is carried forward as a running balance.
                int start = stockBalance.StartIndex;
                int end = stockBalance.EndIndex;
                decimal initAmt = stockBalance[-1];
                int decimalPlaces = f.Settings.DecimalPlaces;
                int writeOffTiming = 0;
                decimal allStockInStock = 0;
                decimal summed = 0;

                // allStockInStock totals the opening balance of every Stock record in the forecast
                // for this currency and budget. f22 is this record's percentage share of that
                // total: 200 out of 800 gives 25. A total of 0 or less leaves f22 at 0.
                foreach (Node node in f.Records)
                {
                    if (node.Entity is Stock)
                    {
                        allStockInStock += ((Stock)node.Entity).StockBalance[currency, budget][-1];
                    }
                }
                summed = stock.StockBalance[currency, budget][-1];

                decimal f22 = 0;
                if (allStockInStock > 0)
                {
                    f22 = (summed / allStockInStock) * 100;
                }

                if (stock is StockOnHandRecord)
                {
                    // For a StockOnHandRecord, usage comes from a fresh temporary list instead of
                    // StockUsage. Units sold times price per unit then enters the balance
                    // movement.
                    stockUsage = new TempValueList(f);
                    pricePerUnit = ((StockOnHandRecord)stock).PricePerUnit;
                    daysOnHand = ((StockOnHandRecord)stock).StockUnitsSold;
                }

                // A provision entered as a percentage of all stock is used directly. Any other
                // derivation has its percentage worked out from the provisioning record by
                // CalculateProvisionPercent.
                if (r.NewProvisioning.Derivation is AsPercentageOfAllStock)
                {
                    obsoleteStockPercentage = ((AsPercentageOfAllStock)r.NewProvisioning.Derivation).Percentage;

                }
                else
                {
                    // Calculate Provision %
                    obsoleteStockPercentage = CalculateProvisionPercent(currency, budget, f, r);
                }

                // With automatic write-off, the write-off percentage equals the provision
                // percentage and writeOffTiming is the delay in periods. Otherwise the percentage
                // comes from the opening provision via CalculateWriteOffPercentOfOpening, called
                // while writeOffTiming is still 0.
                if (r.WriteOff.Derivation is AutoWriteoff)
                {
                    writeOffTiming = (int)((AutoWriteoff)r.WriteOff.Derivation).NumberOfPeriodsOption.Value.Value;
                    writeoffPecentageOfOpening = obsoleteStockPercentage;
                    CalculateProvisionPercent(currency, budget, f, r);
                }
                else
                {
                    //Calculate Write Off % of opening
                    writeoffPecentageOfOpening = CalculateWriteOffPercentOfOpening(currency, budget, f, r, writeOffTiming);
                }

                // Before start the balance movement is entered, so additions are back-calculated
                // as usage less that movement. initAmt is rolled to the balance at the end of
                // those periods.
                for (int i = stockBalance.Forecast.FirstDataPeriodIndex; i < start; i++)
                {
                    addToStock[i] = stockUsage[i] - stockBalance[i];
                    initAmt += stockBalance[i];
                }

                // In this branch the balance is given and additions are derived. The else branch
                // derives the balance from given additions.
                if (isStockBalance)
                {
                    if (writeOffTiming > 0)
                    {
                        // Each period's write-off is the closing balance times the provision
                        // percentage, rounded, and is stored writeOffTiming periods ahead in
                        // writeOffValue. Additions in period i take off the write-off computed
                        // writeOffTiming periods earlier. With timing 2, the write-off worked out
                        // in period 3 enters additions in period 5.
                        for (int i = start; i <= end; i++)
                        {
                            initAmt += stockBalance[i];
                            addToStock[i] = stockUsage[i] - stockBalance[i] - writeOffValue[i];
                            obsoleteStockWriteOff[i] = Math.Round(-initAmt * obsoleteStockPercentage[i], decimalPlaces);
                            writeOffValue[i + writeOffTiming] = obsoleteStockWriteOff[i];
                        }
                    }
                    else
                    {
                        // Without a delay, the obsolete-stock figure uses the provision percentage
                        // and the write-off uses the write-off percentage. Both apply to the same
                        // period's closing balance: 1000 at 2% gives −20, rounded to the
                        // forecast's decimal places.
                        for (int i = start; i <= end; i++)
                        {
                            initAmt += stockBalance[i];
                            obsoleteStockWriteOff[i] = Math.Round(-initAmt * obsoleteStockPercentage[i], decimalPlaces);
                            writeOffValue[i] = Math.Round(-initAmt * writeoffPecentageOfOpening[i], decimalPlaces);
                            addToStock[i] = stockUsage[i] - stockBalance[i] - writeOffValue[i];
                        }
                    }
                }
                else
                {
                    if (writeOffTiming > 0)
                    {
                        for (int i = start; i <= end; i++)
                        {
                            decimal autoWriteoffValue = 0;
                            // Before period writeOffTiming (counted from 0, not from start), this
                            // record also takes its f22 share of the provisioning record's own
                            // write-off. A 25% share of a 400 write-off adds 100.
                            if (i < writeOffTiming)
                            {
                                autoWriteoffValue = (Math.Round(r.WriteOff[currency, budget][i] * (f22 / 100), decimalPlaces));
                            }
                            // The balance movement is usage less additions, plus the delayed
                            // write-off, plus the share above, less units sold times price per
                            // unit. The next write-off is then worked out on the closing balance
                            // that already includes this movement.
                            stockBalance[i] = stockUsage[i] - addToStock[i] + writeOffValue[i] + autoWriteoffValue + daysOnHand[i] * pricePerUnit[i] * -1;
                            initAmt += stockBalance[i];
                            obsoleteStockWriteOff[i] = Math.Round(-initAmt * obsoleteStockPercentage[i], decimalPlaces);
                            writeOffValue[i + writeOffTiming] = obsoleteStockWriteOff[i];
                        }
                    }
                    else
                    {
                        for (int i = start; i <= end; i++)
                        {
                            // Here the write-off uses initAmt before this period's movement is
                            // added, which is the period's opening balance, and is booked in the
                            // same period.
                            obsoleteStockWriteOff[i] = Math.Round(-initAmt * obsoleteStockPercentage[i], decimalPlaces);
                            writeOffValue[i] = obsoleteStockWriteOff[i];
                            stockBalance[i] = stockUsage[i] - addToStock[i] + writeOffValue[i] + daysOnHand[i] * pricePerUnit[i] * -1;
                            initAmt += stockBalance[i];
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Continue calculation
            }
        }

        /// <summary>
        /// Works out the percentage obsolete. Allows partial percentages.
        /// </summary>
        private static Derivable CalculateProvisionPercent(Currency currency, Budget budget, Forecast forecast, ProvisioningRecord provision)
        {
            // Turns the provisioning record's new provision into a per-period fraction of stock on
            // hand. Each period divides the new provision by the running total of the
            // AllStockOnHand child's results and negates the result: a running total of 5000 with
            // a provision of −100 gives 0.02. The running total starts at 0 without an opening
            // amount. Where it is 0, the list's DefaultValue is used instead of dividing.
            Derivable allStockOnHand = new TempValueList(forecast);
            Derivable writeOff = new TempValueList(forecast).Copy(provision.NewProvisioning);

            Result currentVal = provision.GetChild<AllStockOnHand>()[currency, budget];

            decimal initAmt = 0;

            //Loop through and calculate percentage
            for (int i = writeOff.StartIndex; i <= writeOff.EndIndex; i++)
            {
                initAmt = initAmt + currentVal[i];
                if (initAmt == 0)
                {
                    allStockOnHand[i] = allStockOnHand.DefaultValue;
                }

                else
                {
                    allStockOnHand[i] = -(writeOff[i] / initAmt);
                }


            }

            return allStockOnHand;
        }

        /// <summary>
        /// Works out the percentage WOBS applies to generate a PNL value. Required if this needs to be backed out of PNL.
        /// </summary>
        private static Derivable CalculateWriteOffPercentOfOpening(Currency currency, Budget budget, Forecast forecast, ProvisioningRecord provision, int writeOffTiming)
        {
            // Expresses the opening net provision as a per-period fraction of a running stock
            // figure built from all Stock records. Each period divides the negated opening
            // provision by the running total. With a delay, the provision is first split evenly
            // over writeOffTiming periods: −600 with timing 3 and a running total of 20000 gives
            // 200 / 20000 = 0.01. Where the running total is 0, DefaultValue is used.
            Derivable openingReturn = new TempValueList(forecast);

            Derivable openingBalance = new TempValueList(forecast);

            Derivable totalStockUsage = new TempValueList(forecast);


            //Step 1 - work out sum of (usage - additions) for all records.
            decimal initialValue = provision.NetProvisioning[currency, budget][-1];

            foreach (Node node in forecast.Records)
            {
                if (node.Entity is Stock)
                {
                    // For each Stock record, its usage is copied into totalStockUsage and its
                    // additions are subtracted. The difference is added to openingBalance, which
                    // ends as usage less additions summed over all stock records.
                    openingBalance.Add(totalStockUsage.Copy(((Stock)node.Entity).StockUsage[currency, budget]).Subtract((((Stock)node.Entity).AddToStock[currency, budget])));
                }
            }

            // The running total starts from that sum's slot at index -1 and adds each period's
            // figure before dividing.
            decimal initAmt = openingBalance[-1];

            //Loop through and calculate percentage
            for (int i = openingReturn.StartIndex; i <= openingReturn.EndIndex; i++)
            {
                initAmt = initAmt + openingBalance[i];

                if (initAmt == 0)
                {
                    openingReturn[i] = openingReturn.DefaultValue;
                }

                else
                {
                    if (writeOffTiming == 0)
                    {
                        openingReturn[i] = -initialValue / initAmt;
                    }
                    else
                    {
                        openingReturn[i] = -(initialValue / writeOffTiming) / initAmt;
                    }

                }
            }

            return openingReturn;

        }

        public static void CalculateDebtorsLessBadDebts(Receivable receivable, Currency currency, Budget budget )
        {
            Forecast forecast = budget.Forecast;
            ProvisioningRecord r = forecast.BadDebtsRecord;

            Derivable newProvision = forecast.BadDebtsRecord.NewProvisioning[currency, budget];
            Derivable netProvision = forecast.BadDebtsRecord.NetProvisioning[currency, budget];

            Derivable invoices = receivable.ReceivableInvoices[currency, budget];
            Derivable receipts = receivable.Receipts[currency, budget];
            // Actual periods keep their entered balance; the loops below rebuild the forecast
            // periods from invoices, receipts and the bad debts written off (held negative).
            Derivable writeOff = r.WriteOff[currency, budget];
            Derivable balance = receivable.ReceivableBalance[currency, budget];

            // Forecast periods start right after the actuals here, not at balance.StartIndex as
            // they do in CalculateDebtors.
            int start = balance.Forecast.CurrentActualsIndex + 1;
            int end = balance.EndIndex;
            decimal initAmt = balance[-1];
            int decimalPlaces = forecast.Settings.DecimalPlaces;
            int writeOffTiming = 0;

            if (r.WriteOff.Derivation is AutoWriteoff)
            {
                writeOffTiming = (int)((AutoWriteoff)r.WriteOff.Derivation).NumberOfPeriodsOption.Value.Value;
            }

            for (int i = balance.Forecast.FirstDataPeriodIndex; i < start; i++)
            {
                // Receipts in actual periods are the part of the invoices not added to the
                // balance. Invoices of 1000 with a balance movement of 300 mean 700 received.
                receipts[i] = invoices[i] - balance[i];
                initAmt += balance[i];
            }

            for (int i = start; i <= end; i++)
            {
                // 1000 invoiced, 800 received and a write-off of −50 move the balance by 150.
                balance[i] = invoices[i] - receipts[i] + writeOff[i];
                initAmt += balance[i];
            }
        }




        /// <summary>
        /// Same roll-forward without bad debts. Before balance.StartIndex, receipts are
        /// back-calculated from entered balance movements; from there on, the balance movement is
        /// invoices less receipts.
        /// </summary>
        public static void CalculateDebtors(Receivable receivable, Currency currency, Budget budget)
        {
            Derivable invoices = receivable.ReceivableInvoices[currency, budget];
            Derivable receipts = receivable.Receipts[currency, budget];
            Derivable balance = receivable.ReceivableBalance[currency, budget];

            int start = balance.StartIndex;
            int end = balance.EndIndex;

            for (int i = balance.Forecast.FirstDataPeriodIndex; i < start; i++)
            {
                receipts[i] = invoices[i] - balance[i];
                
            }

            for (int i = start; i <= end; i++)
            {
                balance[i] = invoices[i] - receipts[i];

            }
        }

        /// <summary>
        /// The same split for any invoice, due and balance lists. Due is back-calculated before
        /// balance.StartIndex, and after that the balance movement is invoice less due: invoice 500
        /// with due 200 moves the balance by 300.
        /// </summary>
        public static void DueBalance(Derivable invoice, Derivable due, Derivable balance)
        {
            int start = balance.StartIndex;
            int end = balance.EndIndex;

            for (int i = balance.Forecast.FirstDataPeriodIndex; i < start; i++)
            {
                due[i] = invoice[i] - balance[i];
            }

            for (int i = start; i <= end; i++)
            {
                balance[i] = invoice[i] - due[i];
            }
        }
        
        public static void DuePayeeBalance(Derivable invoice, Derivable due, Derivable balance, Budget resultBudgt)
        {
            // Runs only for the forecast's current budget. For any other budget all three lists
            // are left as they are.
            if (balance.Forecast.CurrentBudget != resultBudgt)
            {
                return;
            }

            decimal initAmt = balance[-1];

            int start = balance.StartIndex;
            int end = balance.EndIndex;

            // Before start, the entered balance movement becomes the invoice, and due is set to
            // the balance at the end of the previous period. An opening of 300 and a movement of
            // 100 give invoice 100 and due 300, and the next period's due is 400.
            for (int i = balance.Forecast.FirstDataPeriodIndex; i < start; i++)
            {
                invoice[i] = balance[i];
                due[i] = initAmt;
                initAmt += balance[i];
            }

            for (int i = start; i <= end; i++)
            {
                balance[i] = invoice[i] - due[i];
            }
        }
        /// <summary>
        /// Schedules when an invoiced amount is paid and copies the rounded schedule into result.
        /// endBalance starts at the opening balance and is rolled through the actual periods, with
        /// payments back-calculated from entered balances. Forecast periods then pay the
        /// accumulated balance on due periods, which are spaced dueEveryPeriod apart and shifted by
        /// delayNumOfPeriods. payInFollowPeriod pays one period after each boundary, isPrepay pays
        /// upcoming invoices in advance, and otherwise payment is in arrears.
        /// </summary>
        public static void DueProfile(Budget resultBudgt, ValueList result, ValueList invoice, ValueList balance, decimal dueEveryPeriod, int delayNumOfPeriods, bool isPrepay, bool payInFollowPeriod, bool isPayee = false)
        {
            if (invoice == null)
            {
                return;
            }

            if (result.Forecast.CurrentBudget != resultBudgt)
            {
                return;
            }

            int start = balance.StartIndex;
            int end = balance.EndIndex;

            Derivable paymentDue = new TempValueList(result.Forecast);
            Derivable invoiceOrSales = new TempValueList(invoice);
            decimal initAmt = balance[-1];
            decimal endBalance = initAmt;
            
            // Payees and any record other than a SalesTaxRecord get actual-period payments
            // back-calculated as invoice less balance movement, which leaves endBalance at the
            // balance at the end of the actuals. A non-payee SalesTaxRecord skips this, so
            // endBalance stays at the opening.
            if (isPayee)
            {
                for (int i = paymentDue.Forecast.FirstDataPeriodIndex; i < start; i++)
                {
                    decimal actual = balance[i];
                    paymentDue[i] = invoiceOrSales[i] - actual;
                    endBalance += actual;
                   
                }

                
            }


           

            else if ( (balance.BudgetData.Record is SalesTaxRecord) == false)
            {
                for (int i = paymentDue.Forecast.FirstDataPeriodIndex; i < start; i++)
                {
                    decimal actual = balance[i];
                    paymentDue[i] = invoiceOrSales[i] - actual;
                    endBalance += actual;
                }
            }




            if (payInFollowPeriod)
            {
                // For a SalesTaxRecord the actual periods, counted from 0, also get payments by
                // the rules below. The running value used there is then discarded, and endBalance
                // is reset to the opening plus the entered movements before the forecast periods.
                if ((balance.BudgetData.Record is SalesTaxRecord))
                {
                    for (int i = 0; i < start; i++)
                    {
                        if (dueEveryPeriod < 1)
                        {
                            paymentDue[i] = invoiceOrSales[i] / 2 + endBalance;
                        }
                        else if (((i - delayNumOfPeriods - 1) % dueEveryPeriod) == 0)
                        {
                            paymentDue[i] = endBalance;
                        }
                        else
                        {
                            paymentDue[i] = 0.00m;
                        }

                        decimal actual = balance[i];
                        endBalance -= actual;
                        endBalance -= paymentDue[i];
                    }

                    decimal endBalance2 = initAmt;

                    for (int i = 0; i < start; i++)
                    {
                        endBalance2 += balance[i];
                    }
                    endBalance = endBalance2;

                    for (int i = start; i <= end; i++)
                    {
                        // A dueEveryPeriod below 1 means every period pays the carried balance
                        // plus half of its own invoice, and the other half carries on. With 50
                        // carried and an invoice of 100, the period pays 100 and 50 carries again.
                        if (dueEveryPeriod < 1)
                        {
                            paymentDue[i] = invoiceOrSales[i] / 2 + endBalance;
                        }
                        else if (((i - delayNumOfPeriods - 1) % dueEveryPeriod) == 0)
                        {
                            paymentDue[i] = endBalance;
                        }
                        else if (i == start && balance.BudgetData is TradeDebtors)
                        {
                            paymentDue[i] = endBalance;
                        }
                        else
                        {
                            paymentDue[i] = 0.00m;                        
                        }
                        // Invoices join the running balance after the payment is fixed. A period's
                        // own invoice is therefore paid at the next due period, or half of it now
                        // when dueEveryPeriod is below 1.
                        endBalance += invoiceOrSales[i];
                        endBalance -= paymentDue[i];
                    }
                }
                else
                {
                    // Other records apply the same follow-period rules to the forecast periods
                    // only, starting from the balance left by the back-calculation above.
                    for (int i = start; i <= end; i++)
                    {

                        if (dueEveryPeriod < 1)
                        {
                            paymentDue[i] = invoiceOrSales[i] / 2 + endBalance;
                        }
                        else if (((i - delayNumOfPeriods - 1) % dueEveryPeriod) == 0)
                        {
                            paymentDue[i] = endBalance;
                        }
                        else if (i == start && balance.BudgetData is TradeDebtors)
                        {
                            paymentDue[i] = endBalance;
                        }
                        else
                        {
                            paymentDue[i] = 0.00m;
                        }


                        endBalance += invoiceOrSales[i];
                        endBalance -= paymentDue[i];
                    }
                }

            }
            else if (isPrepay)
            {
                // In prepay mode, a due period pays the carried balance plus the invoices of
                // itself and the next dueEveryPeriod − 1 periods, reusing the last invoice for
                // periods past the end. Each invoice then reduces the prepaid negative balance.
                // With dueEveryPeriod 3, no delay, an opening of 0 and 100 a period: period 0 pays
                // 300, the balance runs −200, −100, 0, and period 3 pays 300 again. dueEveryPeriod
                // must not be 0, because the decimal % would throw.
                for (int i = start; i <= end; i++)
                {
                    if (((i - delayNumOfPeriods) % dueEveryPeriod) == 0)
                    {
                        paymentDue[i] = endBalance;
                        for (int j = i; j < i + dueEveryPeriod; j++)
                        {
                            paymentDue[i] += j > invoiceOrSales.EndIndex ? invoiceOrSales[invoiceOrSales.EndIndex] : invoiceOrSales[j];
                        }
                        endBalance -= paymentDue[i];
                    }
                    else if (i == start && balance.BudgetData is TradeDebtors)
                    {
                        paymentDue[i] = endBalance;
                    }
                    else
                    {
                        paymentDue[i] = 0.00m;
                    }

                    endBalance += invoiceOrSales[i];
                }
            }
            else
            {
                // In arrears, the period's invoice is added first and a due period pays everything
                // outstanding. With dueEveryPeriod 3, a delay of 1, an opening of 0 and 100 a
                // period, nothing is paid in period 0, 200 in period 1 and 300 in period 4.
                // dueEveryPeriod must again be non-zero.
                for (int i = start; i <= end; i++)
                {
                    endBalance += invoiceOrSales[i];
                    if (((i - delayNumOfPeriods) % dueEveryPeriod) == 0)
                    {
                        paymentDue[i] = endBalance;
                    }
                    else
                    {
                        // For TradeDebtors, the first forecast period clears the balance unless it
                        // falls before the delay.
                        if (i == start && i >= delayNumOfPeriods && balance.BudgetData is TradeDebtors)
                        {
                           paymentDue[i] = endBalance;
                        }
                        else
                        {
                            paymentDue[i] = 0.00m;
                        }
                    }

                    endBalance -= paymentDue[i];
                }
            }

            // Rounding is done on the temporary schedule, so result only receives rounded figures.
            result.Copy(paymentDue.RoundValues(), paymentDue.Forecast.FirstDataPeriodIndex);
        }

        /// <summary>
        /// Splits a loan's running outstanding balance into short-term and long-term portions,
        /// period by period, starting from the opening slot at index -1. Both output lists hold
        /// movements. Each period writes the target minus what has been accumulated so far, so
        /// their running totals equal the targets. callable puts everything into short-term,
        /// allLongTerm puts everything into long-term, and otherwise short-term is the capital
        /// falling due within a year.
        /// </summary>
        public static void CreditorsDue(ValueList assets, ValueList capitalPaid, ValueList dueShortTerm, ValueList dueLongTerm, bool callable, bool allLongTerm)
        {
            int start = -1;
            int end = assets.Forecast.NumberOfPeriods;
            int periodsPerYear = assets.Forecast.PeriodsPerYear;

            decimal totalLoanOutstanding = 0;
            decimal totalLoadnPaid = 0;
            decimal initLongTerm = 0;

            if (callable)
            {

                // Callable loans are wholly short-term while outstanding is negative. Once
                // outstanding is 0 or positive, the short-term total is brought back to 0.
                // Outstanding of −1000 and then −800 gives movements of −1000 and then 200.
                for (int i = start; i < end; i++)
                {
                    dueLongTerm[i] = 0.00m;
                    totalLoanOutstanding += assets[i];
                    if (totalLoanOutstanding < 0)
                    {
                        dueShortTerm[i] = totalLoanOutstanding - totalLoadnPaid;
                    }
                    else
                    {
                        dueShortTerm[i] = 0 - totalLoadnPaid;
                    }
                    totalLoadnPaid += dueShortTerm[i];
                }
            }
            else if (allLongTerm)
            {
                // Mirror of the callable case, with everything held as long-term.
                for (int i = start; i < end; i++)
                {
                    dueShortTerm[i] = 0.00m;
                    totalLoanOutstanding += assets[i];
                    if (totalLoanOutstanding < 0)
                    {
                        dueLongTerm[i] = totalLoanOutstanding - initLongTerm;
                    }
                    else
                    {
                        dueLongTerm[i] = 0 - initLongTerm;
                    }
                    initLongTerm += dueLongTerm[i];
                }
            }
            else
            {
                for (int i = start; i < end; i++)
                {
                    decimal oneyearCapitalPaid = 0;

                    totalLoanOutstanding += assets[i];

                    // capitalPaid is summed over the following periodsPerYear periods, from i + 1,
                    // as the amount falling due within a year. With 12 periods a year, period 0
                    // sums periods 1 to 12.
                    if (totalLoanOutstanding != 0)
                    {
                        for (int j = (i + 1); j < ((i + 1) + periodsPerYear); j++)
                        {
                            oneyearCapitalPaid += capitalPaid[j];
                        }

                    }

                    if (totalLoanOutstanding < 0)
                    {
                        // Both figures are negative while the loan is owed, so Math.Max picks the
                        // one with the smaller magnitude. Outstanding of −10000 with −2400 due
                        // within a year gives a short-term target of −2400 and a long-term target
                        // of −7600. The short-term total is updated before the long-term line
                        // reads it.
                        totalLoadnPaid += dueShortTerm[i] = Math.Max(totalLoanOutstanding, oneyearCapitalPaid) - totalLoadnPaid;
                        initLongTerm += dueLongTerm[i] = totalLoanOutstanding - totalLoadnPaid - initLongTerm;
                    }
                    else
                    {
                        // When nothing is owed, the split is still computed in actual periods. In
                        // forecast periods both totals are reset to 0.
                        if (dueShortTerm != null && dueShortTerm.Forecast.ActualsStarted && (i <= dueShortTerm.Forecast.CurrentActualsIndex))
                        {
                            totalLoadnPaid += dueShortTerm[i] = Math.Max(totalLoanOutstanding, oneyearCapitalPaid) - totalLoadnPaid;
                            initLongTerm += dueLongTerm[i] = totalLoanOutstanding - totalLoadnPaid - initLongTerm;
                        }
                        else
                        {
                            totalLoadnPaid += dueShortTerm[i] = 0 - totalLoadnPaid;
                            initLongTerm += dueLongTerm[i] = 0 - initLongTerm;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like AdjustBalance, but the running balance is first shifted by the actual
        /// periods' difference between netDepreciation and adjustment. The clamp then starts from
        /// the reconciled actuals position.
        /// </summary>
        public static void AdjustBalanceDepreciation(Derivable balance, Derivable adjustment, Derivable netDepreciation, bool opposite = false)
        {
            int start = balance.Forecast.FirstDataPeriodIndex;
            int end = balance.EndIndex;
            decimal depSum = 0;
            decimal adjBalSum = 0;
            decimal tmpBalance;

            if (balance.Forecast.ActualsStarted)
            {
                for (int i = 0; i < balance.Forecast.CurrentActualsIndex + 1; i++)
                {
                    depSum += adjustment[i];
                    adjBalSum += netDepreciation[i];
                }
            }

            tmpBalance = balance[-1];
            // Both branches add adjBalSum − depSum. With actual net depreciation of −300 against
            // adjustments of −250, the running balance starts 50 lower than the opening.
            if (adjBalSum < depSum)
            {
                tmpBalance += adjBalSum - depSum;
            }
            else if (depSum < adjBalSum)
            {
                tmpBalance -= depSum - adjBalSum;
            }

            if (opposite)
            {
                // From here on the clamp is the same as in AdjustBalance.
                for (int i = start; i <= end; i++)
                {
                    tmpBalance += balance[i];
                    if (tmpBalance > 0)
                    {
                        balance[i] = balance[i] - tmpBalance;
                        adjustment[i] = adjustment[i] + tmpBalance;
                        tmpBalance = 0;
                    }
                }
            }
            else
            {
                for (int i = start; i <= end; i++)
                {
                    tmpBalance += balance[i];
                    if (tmpBalance < 0)
                    {
                        balance[i] = balance[i] - tmpBalance;
                        adjustment[i] = adjustment[i] - tmpBalance;
                        tmpBalance = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the running balance from the opening at index -1 and never lets it cross zero.
        /// When it would, the period's movement is cut by the excess, the excess goes into
        /// adjustment for that period, and the running total restarts from 0. By default the floor
        /// is 0: an opening of 100 and a movement of −150 become a movement of −100, with
        /// adjustment up by 50. With opposite, 0 is a ceiling instead.
        /// </summary>
        public static void AdjustBalance(Derivable balance, Derivable adjustment, bool opposite = false)
        {
            int start = balance.Forecast.FirstDataPeriodIndex;
            int end = balance.EndIndex;
            decimal tmpBalance = balance[-1];

            if (opposite)
            {
                for (int i = start; i <= end; i++)
                {
                    tmpBalance += balance[i];
                    if (tmpBalance > 0)
                    {
                        balance[i] = balance[i] - tmpBalance;
                        adjustment[i] = adjustment[i] + tmpBalance;
                        tmpBalance = 0;
                    }
                }
            }
            else
            {
                for (int i = start; i <= end; i++)
                {
                    tmpBalance += balance[i];
                    if (tmpBalance < 0)
                    {
                        balance[i] = balance[i] - tmpBalance;
                        adjustment[i] = adjustment[i] - tmpBalance;
                        tmpBalance = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Interest for each forecast period is the balance carried in from the previous period,
        /// times the rate, divided by PeriodsPerCycle; the period's own movement is added
        /// afterwards. Actual periods are not written, but their movements are added to the opening
        /// first. A balance of 12000 at 0.06 with 12 periods per cycle gives 60.
        /// </summary>
        public static void SimpleInterest(ValueList result, ValueList interestable, ValueList interestRate)
        {
            int start = result.Forecast.CurrentActualsIndex + 1;
            int end = result.Forecast.NumberOfPeriods;
            int periodsPerYear = result.Forecast.PeriodsPerCycle;
            decimal initAmt = interestable.Opening;

            for (int i = result.Forecast.FirstDataPeriodIndex; i <= result.Forecast.CurrentActualsIndex; i++)
            {
                initAmt += interestable[i];
            }

            for (int i = start; i < end; i++)
            {
                result[i] = ((initAmt * interestRate[i]) / periodsPerYear);
                initAmt += interestable[i];
            }

            result.RoundValues(); 
        }

        /// <summary>
        /// Works out how much stock must be added each period so that enough remains to cover the
        /// next days[i] days of usage. The look-ahead walks through later periods, taking whole
        /// periods' usage plus a rounded fraction of the last one. Past the end of the forecast,
        /// period i's own usage stands in. A negative sum means the carried stock falls short, and
        /// that shortfall becomes the period's addition.
        /// </summary>
        public static void DaysOnHand(DaysOnHand daysOnHand, Currency currency, Budget budget)
        {
            Stock stock = daysOnHand.Stock;
            ValueList stockAdded = stock.AddToStock[currency, budget];
            ValueList stockUsage = stock.StockUsage[currency, budget];
            ValueList obsStockEnd = stock.StockBalance[currency, budget];
            ValueList days = daysOnHand.Days;
            Forecast forecast = stockAdded.Forecast;

            int start = obsStockEnd.StartIndex;
            int end = obsStockEnd.EndIndex;
            decimal initialValue = 0; // balance

            // initialValue starts as the stock at the end of the periods before start: the opening
            // plus every earlier movement.
            for (int i = -1; i < start; i++)
            {
                initialValue += obsStockEnd[i];
            }

            int j;
            decimal amt;
            decimal dayUseageValue;
            int k;

            for (int i = start; i <= end; i++)
            {
                dayUseageValue = 0;
                
                amt = days[i];
                j = i;

                while (amt > 0)
                {
                    j = j + 1;
                    if (j <= end)
                    {
                        // Every look-ahead step uses the length of period i, the period being
                        // calculated, not the length of period j.
                        k = forecast.Periods[i].DaysPerPeriod;
                        if (k > amt)
                        {
                            // A part period is taken in proportion and rounded to whole units. 15
                            // days left over a 30-day period takes half of that period's usage.
                            decimal f = (amt / k);
                            dayUseageValue += Math.Round(stockUsage[j] * f, 0);
                            amt = 0;
                        }
                        else
                        {
                            dayUseageValue += stockUsage[j];
                            amt = amt - k;
                        }
                    }
                    else
                    {
                        k = forecast.Periods[i].DaysPerPeriod;
                        decimal f = 1;
                        if (amt < forecast.Periods[i].DaysPerPeriod)
                        {
                            f = (amt / k);
                        }
                        dayUseageValue += Math.Round(stockUsage[i] * f, 0);
                        amt = amt - k;
                    }
                }

                // Take 45 days, 30-day periods and usage of −300 in each following period: the
                // look-ahead is −300 − 150 = −450. With usage of −300 this period and 200 carried,
                // the balance is −550, so −550 is stored as the addition. 450 is carried, which
                // matches the next 45 days' usage.
                decimal balance = stockUsage[i] + dayUseageValue + initialValue;

                if (balance < 0)
                {
                    stockAdded[i] = balance;
                    initialValue += stockUsage[i] - balance;
                }
                else
                {
                    // Enough stock is carried, so nothing is added and the carried amount absorbs
                    // this period's usage.
                    stockAdded[i] = 0;
                    initialValue += stockUsage[i];
                }
                
            }
        }

        /// <summary>
        /// Rolls one bank account's balance through the forecast periods and works out credit,
        /// overdraft and penalty interest. It also decides when interest falls due and whether it
        /// is paid out or added to the balance. Actual periods only derive the interest figures
        /// from entered amounts. Forecast periods rebuild each movement from receipts, payments and
        /// transfers, then add due interest and, on the main account, the previous period's
        /// financing charges. A main account with child accounts takes its transfers from those
        /// accounts.
        /// </summary>
        public static void BankInterest(BankAccountRecord bank, Currency currency, Budget budget, bool excludeFinancing = false)
        {
            Forecast forecast = bank.Forecast;
            // Annual rates are divided by both CyclesPerYear and PeriodsPerCycle to get a
            // per-period rate. With 1 cycle of 12 periods a year, 12% becomes 1% a period.
            int periodsPerYear = forecast.CyclesPerYear;
            int periodsPerCycle = forecast.PeriodsPerCycle;

            ValueList bankBalance = bank.BankBalance[currency, budget];
            Derivable totalReceipts = bank.TotalReceipts[currency, budget];
            Derivable totalPayments = bank.TotalPayments[currency, budget];

            // excludeFinancing works on copies of receipts and payments with the drawings and
            // repayments of loans attached to this account removed. The previous period's
            // financing charges are added back to the movement further down.
            if (excludeFinancing)
            {
                totalReceipts = SubtractFinancingFromReceipts(bank, currency, budget, (ValueList)totalReceipts);
                totalPayments = SubtractFinancingFromPayments(bank, currency, budget, (ValueList)totalPayments);
            }
            
            ValueList bankTransferInOut;

            // The child account's transfer result is recalculated for this currency and budget
            // first, so the list read next reflects it.
            if (bank is MainBankAccountRecord && bank.ChilddAccount != null)
            {
                Calculator.CalculateBudgetResult(bank.ChilddAccount.BankTransferInOut, currency, budget);
                bankTransferInOut = bank.ChilddAccount.BankTransferInOut[currency, budget];
            }
            else
            {
                bankTransferInOut = bank.BankTransferInOut[currency, budget];
            }
            // In a Budgeted budget, the per-budget opening balance is replaced by the record-level
            // opening before anything reads index -1.
            if (budget.BudgetType == NodeType.Budgeted)
            {
                bank.BankBalance[currency, budget].Opening = bank.BankBalance.Opening;
            }

            ValueList creditInterestRate = bank.BankCreditInterest.CalculateCreditInterest.InterestRate;
            ValueList creditInterestBalance = bank.BankCreditInterest[currency, budget];
            ValueList overdraftInterestRate = bank.BankOverdraftInterest.CalculateOverdraftInterest.InterestRate;
            ValueList penaltyInterestRate = bank.BankOverdraftInterest.CalculateOverdraftInterest.PenaltyInterestRate;
            ValueList facilityAmount = bank.BankOverdraftInterest.CalculateOverdraftInterest.FacilityAmount;
            ValueList overdraftInterestBalance = bank.BankOverdraftInterest[currency, budget];
            ValueList interestAccruedBalance = bank.Interest[currency, budget];
            ValueList interestDueToBankBalance = bank.InterestDue[currency, budget];
            DueProfile dueProfile = (DueProfile)bank.InterestDue.Derivation;
            ValueList interestActualBalance = bank.InterestBalance[currency, budget];
            ValueList interestPayOutBalance = bank.PayOutInterest[currency, budget];
            bool allowPayoutInterest = bank.AllowPayOutInterest;

            // endBalance is the running bank balance and unpaidInterest is the interest accrued
            // but not yet due. Both start at their openings and are rolled through the actuals.
            decimal endBalance = bankBalance[-1];
            decimal unpaidInterest = interestActualBalance[-1];

            // Actuals
            for (int i = forecast.FirstDataPeriodIndex; i <= forecast.CurrentActualsIndex; i++)
            {

                // In actual periods, accrued interest is credit less overdraft interest. Interest
                // due is accrued interest less the entered movement in unpaid interest.
                interestAccruedBalance[i] = creditInterestBalance[i] - overdraftInterestBalance[i];
                interestDueToBankBalance[i] = interestAccruedBalance[i] - interestActualBalance[i];
                unpaidInterest += interestActualBalance[i];
                endBalance += bankBalance[i];
            }
            decimal closingBalance = 0;
            InterestMethod interestMethod = forecast.Settings.ForecastInterestMethod;
            // Forecast
            for (int i = forecast.CurrentActualsIndex + 1; i < forecast.NumberOfPeriods; i++)
            {
                decimal interestCost = 0;
                decimal interestReceipt = 0;
                decimal interestToBeDue = 0;

                // The closing balance is the balance at the end of the period, so to get the
                // interest at the end and remember the balances at the time of each outgoing
                // payment we need to step back the cash flow amounts
                if (bank is MainBankAccountRecord && bank.ChilddAccount != null)
                {
                    // On a main account with child accounts, the transfers are the negated sum of
                    // every other account's transfers, not this account's own list.
                    decimal sumTransferInOutFromAllAccounts = GetTransferTotalFromAllAccountsForPeriod(currency, budget, forecast, i);
                    
                    closingBalance = endBalance + totalReceipts[i] + totalPayments[i] + sumTransferInOutFromAllAccounts;
                }
                else
                {
                    closingBalance = endBalance + totalReceipts[i] + totalPayments[i] + bankTransferInOut[i];
                }

                if (interestMethod == InterestMethod.Daily)
                {
                    // When using daily interest calculations we want to determine the actual beginning and ending balances
                    // for each day, work them out, then sum them up
                    decimal balanceStep = (closingBalance - endBalance) / forecast.Periods[i].DaysPerPeriod;
                    // The daily method moves the balance in equal daily steps from the previous
                    // closing balance to this one. Each day's end balance earns or costs interest
                    // at the per-period rate divided by the days in the period. The penalty rate
                    // is added on days the balance is below minus the facility amount.
                    decimal endBalanceStep = endBalance;
                    for (int j = 0; j < forecast.Periods[i].DaysPerPeriod; j++)
                    {
                        endBalanceStep += balanceStep;
                        if (endBalanceStep < 0)
                        {
                            interestCost -= endBalanceStep * overdraftInterestRate[i] / periodsPerYear / periodsPerCycle / forecast.Periods[i].DaysPerPeriod;
                            if (endBalanceStep < -facilityAmount[i])
                            {
                                interestCost -= (endBalanceStep - facilityAmount[i]) * penaltyInterestRate[i] / periodsPerYear / periodsPerCycle / forecast.Periods[i].DaysPerPeriod;
                            }
                        }
                        else
                        {
                            interestReceipt += endBalanceStep * creditInterestRate[i] / periodsPerYear / periodsPerCycle / forecast.Periods[i].DaysPerPeriod;
                        }
                    }
                }
                else
                {
                    // When using monthly interest calculations we base everything on the average balance
                    decimal averageBalance = endBalance + (closingBalance - endBalance) / 2;
                    // The average of the opening and closing balances decides the side. Going from
                    // 1000 to −3000 averages −1000, so with a 12% overdraft rate, a facility of at
                    // least 1000 and 1 cycle of 12 periods, the cost is 1000 × 0.12 / 12 = 10 and
                    // no credit interest is earned.
                    if (averageBalance < 0)
                    {
                        interestCost -= averageBalance * overdraftInterestRate[i] / periodsPerYear / periodsPerCycle;
                        if (averageBalance < -facilityAmount[i])
                        {
                            interestCost -= (averageBalance - facilityAmount[i]) * penaltyInterestRate[i] / periodsPerYear / periodsPerCycle;
                        }
                    }
                    else
                    {
                        interestReceipt += averageBalance * creditInterestRate[i] / periodsPerYear / periodsPerCycle;
                    }
                }

                // Round interest here to each account if we are allocating interest to separate accounts
                interestCost = Math.Round(interestCost, 0, MidpointRounding.AwayFromZero);
                interestReceipt = Math.Round(interestReceipt, 0, MidpointRounding.AwayFromZero);

                // calculate interest during forecast
                interestAccruedBalance[i] = interestReceipt - interestCost;
                unpaidInterest += interestAccruedBalance[i];
                interestToBeDue = interestAccruedBalance[i];

                // Payment structure
                int index = dueProfile.DueProfileOption.SelectedIndex; // 0-agreedDays   1-monthFromInvoice   2-monthInArrear 
                decimal dueEveryPeriod = dueProfile.DueEveryPeriod;

                // All unpaid interest falls due in periods where (i − index) is a multiple of
                // DueEveryPeriod. With DueEveryPeriod 3 and index 1, that is periods 1, 4, 7 and
                // so on. DueEveryPeriod must not be 0, because the decimal % would throw.
                if (((i - index) % dueEveryPeriod) == 0)
                {
                    interestDueToBankBalance[i] = unpaidInterest; // index is payment structure indicator
                    unpaidInterest = 0;
                }
                else
                {
                    interestDueToBankBalance[i] = 0.00m;
                }

                // interestToBeDue ends as accrued less paid this period and is stored as the
                // movement in unpaid interest.
                interestToBeDue -= interestDueToBankBalance[i];

                //  Pay Interest
                if (allowPayoutInterest)
                {
                    // the P/L effect is only relevant when interest is paid out
                    interestPayOutBalance[i] = interestDueToBankBalance[i];
                }
                else
                {
                    // but otherwise interest is assumedly added to the user's balance
                    interestPayOutBalance[i] = 0.00m;
                    closingBalance += interestDueToBankBalance[i];
                }

                decimal sumLoanFinanceChargeAndInterestForCurrentPeriod = 0;

                // Only main accounts pick up the financing charges and interest of the previous
                // period. Both helpers return the same sum over every financing record in the
                // forecast.
                if (bank is MainBankAccountRecord)
                {
                    if (excludeFinancing == false)
                    {
                        // Get the finance charge and interest if we are in the main account, and then add it to the main account
                        sumLoanFinanceChargeAndInterestForCurrentPeriod = GetFinancingInterest(bank, currency, budget, i);
                    }
                    else
                    {
                        // Get the prior period amounts that have been deducted from the receipts
                        sumLoanFinanceChargeAndInterestForCurrentPeriod = GetPriorPeriodCharges(bank, currency, budget, i);
                    }
                }

                // The financing amount is part of the stored movement, but endBalance on the next
                // line is taken from closingBalance alone.
                bankBalance[i] = closingBalance - endBalance + sumLoanFinanceChargeAndInterestForCurrentPeriod;

                endBalance = closingBalance;

                if (bank is MainBankAccountRecord && bank.ChilddAccount != null)
                {
                    // The main account's own lists get the child transfer total, and every child's
                    // paid-out interest is written straight into their Values for this period.
                    bank.BankTransferInOut[currency, budget].Values[i] = GetTransferTotalFromAllAccountsForPeriod(currency, budget, forecast, i);

                    bank.BankBalance[currency, budget].Values[i] += GetInterestPayoutBalanceTotalFromAllBanks(currency, budget, forecast, i);
                }

                overdraftInterestBalance[i] = interestCost;
                creditInterestBalance[i] = interestReceipt;
                interestActualBalance[i] = interestToBeDue;
            }

            // BankCreditInterest's budget result is recalculated at the end, so its currency and
            // budget copies pick up the credit interest just written.
            Calculator.CalculateBudgetResult(bank.BankCreditInterest, currency, budget);
        }

        /// <summary>
        /// Sums the previous period's FinanceCharges and FinanceInterest across every
        /// FinancingRecord node in the forecast, whichever bank account it uses. A record is
        /// skipped while i − 1 is before its charges' StartIndex.
        /// </summary>
        private static decimal GetFinancingInterest(BankAccountRecord bank, Currency currency, Budget budget, int i)
        {
            Forecast forecast = bank.Forecast;

            decimal sumLoanFinanceChargeAndInterestForCurrentPeriod = decimal.Zero;

            foreach (Node node in forecast.Records.Where(x => (x.NodeType == NodeType.FinancingRecord)).ToList())
            {
                int prevPeriodIndex = i - 1;

                // If we are on the main bank account, add any interest for any finance records in here, as this is the account payments are made from
                if (prevPeriodIndex >= ((FinancingRecord)node.ForecastEntity).FinanceCharges[currency, budget].StartIndex) // Make sure we are not going to try and read a period that is before the index
                {
                    sumLoanFinanceChargeAndInterestForCurrentPeriod += ((FinancingRecord)node.ForecastEntity).FinanceCharges[currency, budget][prevPeriodIndex] +
                                                                             ((FinancingRecord)node.ForecastEntity).FinanceInterest[currency, budget][prevPeriodIndex];
                }
            }

            return sumLoanFinanceChargeAndInterestForCurrentPeriod;
        }

        /// <summary>
        /// Adds the same two previous-period amounts as GetFinancingInterest, one after the other.
        /// </summary>
        private static decimal GetPriorPeriodCharges(BankAccountRecord bank, Currency currency, Budget budget, int i)
        {
            Forecast forecast = bank.Forecast;

            decimal sumLoanFinanceChargeAndInterestForCurrentPeriod = decimal.Zero;

            int prevPeriodIndex = i - 1;

            foreach (Node node in forecast.Records.Where(x => (x.NodeType == NodeType.FinancingRecord)).ToList())
            {
                // If we are on the main bank account, add any interest for any finance records in here, as this is the account payments are made from
                if (prevPeriodIndex >= ((FinancingRecord)node.ForecastEntity).FinanceCharges[currency, budget].StartIndex) // Make sure we are not going to try and read a period that is before the index
                {
                    sumLoanFinanceChargeAndInterestForCurrentPeriod += ((FinancingRecord)node.ForecastEntity).FinanceCharges[currency, budget][prevPeriodIndex];
                    sumLoanFinanceChargeAndInterestForCurrentPeriod += ((FinancingRecord)node.ForecastEntity).FinanceInterest[currency, budget][prevPeriodIndex];
                }
            }

            return sumLoanFinanceChargeAndInterestForCurrentPeriod;
        }

        /// <summary>
        /// Returns a TempValueList built from the receipts, with the gross receipts of every
        /// financing record attached to this bank account subtracted in periods 0 to the end. The
        /// opening at index -1 is not adjusted. A record with no bank account gives null on the
        /// left of == and never matches.
        /// </summary>
        private static Derivable SubtractFinancingFromReceipts(BankAccountRecord bank, Currency currency, Budget budget, ValueList originalReceipts)
        {
            Forecast forecast = bank.Forecast;

            TempValueList receipts = new TempValueList(originalReceipts);

            //       This accounts for finance record drawings that should be now be deducted from the receipts, so they are not counted twice. The amounts may be external to the bank
            foreach (Node node in forecast.Records.Where(x => (x.NodeType == NodeType.FinancingRecord)).ToList())
            {
                FinancingRecord financingRecord = (FinancingRecord)node.ForecastEntity;

                if (financingRecord.BankAccount?.NodeId == bank.NodeId)
                {
                    ValueList loanGrossReceipts = financingRecord.GrossReceipts[currency, budget];

                    // This deducts the loan advance amounts, and what is left would be the true receipts minus the loan advances.
                    // We will later add the expanded interest and charges to the payments total.
                    for (int i = 0; i <= receipts.EndIndex; i++)
                    {
                        receipts[i] -= loanGrossReceipts[i];
                    }
                }
            }
            
            return receipts;
        }

        /// <summary>
        /// Same as the receipts case but for payments, removing each attached loan's LoanCashOut.
        /// </summary>
        private static Derivable SubtractFinancingFromPayments(BankAccountRecord bank, Currency currency, Budget budget, ValueList originalPayments)
        {
            Forecast forecast = bank.Forecast;

            TempValueList payments = new TempValueList(originalPayments);

            foreach (Node node in forecast.Records.Where(x => (x.NodeType == NodeType.FinancingRecord)).ToList())
            {
                FinancingRecord financingRecord = (FinancingRecord)node.ForecastEntity;

                if (financingRecord.BankAccount?.NodeId == bank.NodeId)
                {
                    ValueList loanCashOut = financingRecord.LoanCashOut[currency, budget];
                    for (int i = 0; i <= payments.EndIndex; i++)
                    {
                        payments[i] -= loanCashOut[i];
                    }
                }
            }

            return payments;
        }

        /// <summary>
        /// Builds the daily bank balance list over the daily cash flow days. Day 0 holds the full
        /// balance after its receipts and payments, and each later day holds only the change from
        /// the day before. The starting balance is the opening plus every period movement before
        /// FirstDCPeriodIndex. A start of 1000 with net flows of −200 on day 0 and 50 on day 1
        /// gives 800 and 50.
        /// </summary>
        public static void DailyCashFlowBankInterest(BankAccountRecord bank, Currency currency, Budget budget)
        {
            Forecast forecast = bank.Forecast;
            ValueList dailyCashFlowBankBalance = bank.DailyCashFlowBankBalance[currency, budget];
            ValueList dailyCashFlowReceipts = bank.TotalDCReceipts[currency, budget];
            ValueList dailyCashFlowPayments = bank.TotalDCPayments[currency, budget];
            // The first day starts from the closing balance of the period before the daily cash flow.
            decimal endBalance = 0;
            for (int i = -1; i < forecast.FirstDCPeriodIndex; i++)
                endBalance += bank.BankBalance[currency, budget][i];
            decimal closingBalance = 0;

            for (int i = 0; i < forecast.NumberOfPeriodsInDays; i++)
            {
                if (dailyCashFlowReceipts[i] + dailyCashFlowPayments[i] != 0)
                {
                    closingBalance = endBalance + dailyCashFlowReceipts[i] + dailyCashFlowPayments[i];
                }
                else
                {
                    closingBalance = endBalance;
                }

                if (i == 0)
                {
                    dailyCashFlowBankBalance[i] = closingBalance;
                }
                else
                {
                    dailyCashFlowBankBalance[i] = closingBalance - endBalance;
                }

                endBalance = closingBalance;
            }



        }
        /// <summary>
        /// Adds up the negated transfer of every bank account other than the main one, which is
        /// identified by NodeId. Child transfers of −500 and 200 give 300 for the main account.
        /// </summary>
        private static decimal GetTransferTotalFromAllAccountsForPeriod(Currency currency, Budget budget, Forecast forecast, int periodNumber)
        {
            decimal sumTransferInOutFromAllAccounts = 0;

            foreach (Node node in forecast.BankAccounts)
            {
                BankAccountRecord bankRecord = (BankAccountRecord)node.ForecastEntity;

                Result transferInOutResult = bankRecord.BankTransferInOut[currency, budget];

                // If we are on the main bank account, sum the value from all the child accounts
                if (bankRecord.NodeId != forecast.MainBankAccount.NodeId)
                {
                    sumTransferInOutFromAllAccounts += transferInOutResult[periodNumber] * -1;
                }
            }

            return sumTransferInOutFromAllAccounts;
        }

        /// <summary>
        /// Sums the PayOutInterest of every non-main account that allows interest to be paid out.
        /// The main account is recognised by comparing the record with forecast.MainBankAccount
        /// directly.
        /// </summary>
        private static decimal GetInterestPayoutBalanceTotalFromAllBanks(Currency currency, Budget budget, Forecast forecast, int periodNumber)
        {
            decimal sumPayoutInterestFromAllAccounts = 0;

            foreach (Node node in forecast.BankAccounts)
            {
                BankAccountRecord bankRecord = (BankAccountRecord)node.ForecastEntity;

                Result transferInOutResult = bankRecord.PayOutInterest[currency, budget];

                // If we are on the main bank account, sum the value from all the child accounts
                if (bankRecord != forecast.MainBankAccount)
                {
                    if (bankRecord.AllowPayOutInterest)
                    {
                        sumPayoutInterestFromAllAccounts += transferInOutResult[periodNumber];
                    }
                }
            }

            return sumPayoutInterestFromAllAccounts;
        }

     

        /// <summary>
        /// Rounds down a valuelist between two indexes, using the values passed in
        /// </summary>
        /// <param name="valueList">The variable to round down</param>
        /// <param name="fromIndex">The starting index to start rounding away from zero</param>
        /// <param name="toIndex">The ending index to round away from zero on</param>
        /// <param name="decimalPlaces"></param>
        /// <param name="roundingGroup">The rounding group eg. round down every two</param>
        public static void RoundDownValues(Derivable valueList, int fromIndex, int toIndex, int decimalPlaces, int roundingGroup)
        {
           // Truncating variant of RoundValues. Each value is cut toward zero at decimalPlaces,
           // and the part cut off is carried into the next value within the rounding group.
           RoundValues(valueList, fromIndex, toIndex, decimalPlaces, roundingGroup, true);
        }

        /// <summary>
        /// Rounds a valuelist between two indexes, using the values passed in
        /// </summary>
        /// <param name="valueList">The variable to round down</param>
        /// <param name="fromIndex">The starting index, to start rounding away from zero</param>
        /// <param name="toIndex">The ending index, to round away from zero on</param>
        /// <param name="decimalPlaces"></param>
        /// <param name="roundingGroup">The rounding group eg. round if every 2 periods</param>
        /// <param name="roundDown"></param>
        public static void RoundValues(Derivable valueList, int fromIndex, int toIndex, int decimalPlaces, int roundingGroup, bool roundDown = false)
        {
            // Rounds each non-zero value after adding the residue left by earlier roundings, so
            // the rounded figures track the running total of the originals. At 0 places, 0.4, 0.4
            // and 0.4 become 0, 1 and 0, where plain rounding would give three zeros. Zero values
            // stay 0 and do not absorb the residue.
            decimal remainder = 0;

            decimal preValue = 0;

            for (int index = fromIndex; index <= toIndex; index++)
            {
                decimal value = valueList[index];

                if (value != 0)
                {
                    preValue = value;
                    if (roundDown)
                    {
                        // The scale comes from double Math.Pow cast to decimal. At 2 places, 1.239
                        // becomes 1.23 and the 0.009 cut off carries on to the next value.
                        decimal factor = (decimal)Math.Pow(10, decimalPlaces);
                        value = Math.Truncate((preValue + remainder) * factor) / factor;
                    }
                    else
                    {
                        value = Math.Round((preValue + remainder), decimalPlaces, MidpointRounding.AwayFromZero);
                    }

                    // remainder holds the difference between the original values and what has been
                    // written so far.
                    remainder += (preValue - value);

                    // A whole unit of residue with the opposite sign to the value is moved back
                    // into the value, so the residue does not reach one unit in that direction.
                    if (value > 0 && remainder <= -1)
                    {
                        value--; remainder++;
                    }
                    else if (value < 0 && remainder >= 1)
                    {
                        value++; remainder--;
                    }
                }
                valueList[index] = value;

                // The residue is cleared after every roundingGroup-th index, counted from index 0.
                // With 12 it restarts after indexes 11, 23 and so on, so it never crosses a group.
                // roundingGroup must not be 0.
                if ((index + 1) % roundingGroup == 0)
                {
                    remainder = 0;
                }
            }


        }

        /// <summary>
        /// Caalcultes the payment where the total of monthly payments will totlty to total loan amount after interest is factored in
        /// </summary>
        /// <param name="principle">The principle amount</param>
        /// <param name="rate">The rate of the interest to be paid over the periods taking into account daily payments</param>
        /// <param name="term">The raiod the payment is being spread over</param>
        /// <returns>The payment amount</returns>
        public static double CalculatePayment(double principle, double rate, int term)
        {
            // Uses the same level-payment formula as TermPayment, so identical inputs give
            // identical results.
            double paymentAmt =(rate + (rate / (Math.Pow((1 + rate), term) - 1))) * principle;
            return paymentAmt;
        }

        public static double CalculatePayment(decimal principle, decimal rate, decimal term)
        {
            // Rounds a fractional term up before converting, as the TermPayment overload does.
            return Calculator.CalculatePayment(Convert.ToDouble(principle), Convert.ToDouble(rate), Convert.ToInt32(Math.Ceiling(term)));
        }


        

        /// <summary>
        /// Recalculates everything that references node. References to system records are only
        /// added to their forecast's pending list. Every other reference gets its own thread, all
        /// threads start together, and the method waits for all of them. These recalculations run
        /// in parallel, so none of them may depend on the order of another.
        /// </summary>
        public static void CalculateReferences(Node node, bool recordOnly=false)
        {
            using (new WaitCursor())
            {
                List<Thread> deferred = new List<Thread>();

                foreach (int nodeid in DalriliaDb.GetReferenceNodeIds(node))
                {
                    Node reference = Node.GetNode(nodeid);
                    if (reference.ForecastEntity is SystemRecord)
                    {
                        ((SystemRecord)reference.ForecastEntity).Forecast.SystermRecordsPendingToCalculate.Add(reference);
                    }
                    else
                    {
                        // Each thread captures its own reference, which is declared inside the
                        // loop body. With recordOnly the owning record is recalculated. Otherwise
                        // only a Derivation, or a formula operand's FormulaData, is recalculated,
                        // and any other entity is left alone.
                        Thread thread = new Thread(() =>
                        {
                            Calculatable refCalculatable = null;
                            if (recordOnly)
                            {
                                refCalculatable = reference.ForecastEntity.Record;
                            }
                            else if (reference.ForecastEntity is Derivation)
                            {
                                refCalculatable = reference.ForecastEntity as Derivation;
                            }
                            else if (reference.ForecastEntity is Dalrilia.Model.FormulaOperand)
                            {
                                refCalculatable = ((FormulaOperand)reference.ForecastEntity).FormulaData;
                            }

                            if (refCalculatable != null)
                            {
                                refCalculatable.Calculate(true);
                            }
                        });
                        deferred.Add(thread);
                    }
                }

                // Threads start only after the list is complete and are joined afterwards, so the
                // using block and the method end only when every recalculation has finished.
                foreach (Thread thread in deferred)
                {
                    thread.Start();
                }

                foreach (Thread thread in deferred)
                {
                    thread.Join();
                }
            }
        }

        /// <summary>
        /// Adds the tax value to the gross, makes sure all values result are rounded properly
        /// </summary>
        /// <param name="gross">The gross value or the value before tax was added</param>
        /// <param name="net">The net value or the value without tax added</param>
        /// <param name="tax">The tax amount</param>
        /// <param name="taxRate">The tax rate to calculate the amount by</param>
        public static void CalculateTaxInvoiced(ValueList gross, ValueList net, ValueList tax, Derivable taxRate)
        {
            // If there is no tax rate being apllied, the tax result will be 0 so we don't need to apply this calculation
            if (taxRate != null)
            {
                // Work out the tax amount and the gross amount in one line seperately using temporary entities
                Derivable taxResult = new TempValueList(gross.Forecast);

                // Gross is net × (1 + rate), rounded, and tax is gross less net, so tax absorbs
                // the rounding. Net 10.05 at 15% gives 11.5575, which rounds to 11.56 at 2 places,
                // leaving tax of 1.51. With a null rate none of the three lists is touched.
                Derivable tempNet = new TempValueList(net);

                taxResult.Copy(tempNet).MultiplyOnePlus(taxRate).RoundValues();

                // Copy over the temporary result to the actual result
                gross.Copy(taxResult);

                // The tax is the gross less the net amount, this required the temoray gross value
                tax.Deduct(taxResult, tempNet);
            }
        }

        /// <summary>
        /// Splits the gross value into the net value and tax amounts, makes sure all values result are rounded properly
        ///  net amounts in instances such as 15.005 we should round to 15.01 
        /// Best example is for $10.05 at 15% this should be 15.005 not 15
        /// </summary>
        /// <param name="gross">The gross value</param>
        /// <param name="net">The net value, or amount</param>
        /// <param name="tax">The amount of the tax</param>
        /// <param name="taxRate">The tax rate to calculate the tax by</param>
        public static void CalculateTaxPaid(ValueList gross, ValueList net, ValueList tax, Derivable taxRate)
        {
            // Net is gross ÷ (1 + rate), rounded, and tax is gross less that net, so net and tax
            // add back to gross. Gross 115 at 15% gives net 100 and tax 15. A null rate leaves net
            // and tax unchanged.
            Derivable developedNet = new TempValueList(net.Forecast);
            Derivable tempGross = new TempValueList(gross);

            // If there is no tax rate being apllied, the tax result will be 0 so we don't need to apply this calculation
            if (taxRate != null)
            { 
                developedNet.Copy(tempGross).DivideOnePlus(taxRate).RoundValues();

                // Copy over the temporary result to the actual result
                net.Copy(developedNet);

                // The tax is the gross less the net amount, this required the temoray gross value
                tax.Deduct(tempGross, developedNet);
            }
        }

        /// <summary>
        /// Depreciates goodwill as the negated running balance of additions times the depreciation
        /// percentage divided by PeriodsPerYear. For DiminishingMonthly, each period's depreciation
        /// also reduces the next period's base: 12000 at 20% with 12 periods a year gives −200 and
        /// then −196.67. The other methods keep the base at the running total added. The figures
        /// are rounded and copied into Depreciation for this currency and budget.
        /// </summary>
        internal static void CalculateDepreciation(GoodwillRecord depreciable, NodeType depreciationMethod, Currency currency, Budget budget)
        {
            TempValueList assetsAdded = new TempValueList(depreciable.Goodwill[currency, budget]);
            TempValueList depreciation = new TempValueList(depreciable.Forecast, 0m, 0, depreciable.Forecast.FirstDataPeriodIndex);

            int numberOfDaysPerPeriod;

            switch (depreciationMethod)
            {
                case NodeType.DiminishingValue:
                    numberOfDaysPerPeriod = depreciable.Forecast.PeriodsPerCycle;
                    break;

                case NodeType.DiminishingMonthly:
                    numberOfDaysPerPeriod = depreciable.Forecast.PeriodsPerYear / 12;
                    break;

                default:
                    numberOfDaysPerPeriod = depreciable.Forecast.NumberOfPeriods;
                    break;
            }

            DepreciationPercentage depreciationPercentage = depreciable.Depreciation.Derivation.GetChild<DepreciationPercentage>();
            decimal Asset;

            Asset = assetsAdded[-1];

            for (int i = 0; i < depreciable.Forecast.NumberOfPeriods; i++)
            {
                Asset += assetsAdded[i];

                decimal depreciationable = -Asset;
              
                // Reducing balance depreciation method - (in this Asset these all end up being the same methods however i broke them up incase the rules change)
                if (depreciationMethod == NodeType.DiminishingValue || depreciationMethod == NodeType.StraightLine)
                {
                    depreciation[i] = depreciationable * depreciationPercentage[i] / depreciable.Forecast.PeriodsPerYear;
                }
                else
                {
                    depreciation[i] = depreciationable * depreciationPercentage[i] / depreciable.Forecast.PeriodsPerYear;
                }

                // Retain the depreciation value for the next period
                if (depreciationMethod == NodeType.DiminishingMonthly)
                {
                    Asset += depreciation[i];
                }
  
            }
            depreciation.RoundValues();

           
            depreciable.Depreciation[currency, budget].Copy(depreciation);
        }

        /// <summary>
        /// Rebuilds a fixed asset's depreciation, depreciation on sale, cost and book value for all
        /// periods. val1 tracks running cost and val2 running accumulated depreciation, both from
        /// their openings at index -1, and their sum is the book value. Each period adjusts cost,
        /// works out depreciation on any sale, chooses the base, and either copies actuals or
        /// applies base × percentage ÷ PeriodsPerYear. The rounded results are combined into a
        /// balance clamped by AdjustBalance.
        /// </summary>
        internal static void CalculateDepreciation(Depreciable depreciable, NodeType depreciationMethod, Currency currency, Budget budget)
        {
            TempValueList assetsAdded = new TempValueList(depreciable.AssetsAdded[currency, budget]);
            TempValueList assetsSold = new TempValueList(depreciable.AssetsSold[currency, budget]);
            TempValueList originalAsset = new TempValueList(depreciable.Forecast, 0m, 0, depreciable.Forecast.FirstDataPeriodIndex);
            originalAsset[-1] = depreciable.AssetOriginal[currency, budget][-1];
            TempValueList balances2 = new TempValueList(depreciable.Forecast, 0m, 0, depreciable.Forecast.FirstDataPeriodIndex);
            balances2[-1] = depreciable.NetDepreciation[currency, budget][-1];
            TempValueList depreciationOnSale = new TempValueList(depreciable.Forecast, 0m, 0, depreciable.Forecast.FirstDataPeriodIndex);
            TempValueList sale = new TempValueList(depreciable.GainLossOnSale[currency, budget]);
            bool mangain = depreciable.GainLossOnSale.Derivation is ManuallyEntered;
            TempValueList balance = new TempValueList(depreciable.Forecast, 0m, 0, depreciable.Forecast.FirstDataPeriodIndex);
            decimal originalAssetVal = originalAsset[-1];
            balance[-1] = originalAsset[-1] + balances2[-1];

            DepreciationPercentage depreciationPercentage = depreciable.Depreciation.Derivation.GetChild<DepreciationPercentage>();
            decimal[] dd = new decimal[depreciable.Forecast.NumberOfPeriods];
            decimal[] ba = new decimal[depreciable.Forecast.NumberOfPeriods];

            int depreciationAmountReqd;
            bool boondown;

            // boondown selects a base that resets only at intervals. DiminishingValue resets every
            // PeriodsPerCycle periods, and DiminishingMonthly every PeriodsPerYear / 12 periods,
            // which is every 4 with 52 periods a year. Other methods take the running cost each
            // period. Fewer than 12 periods a year make the monthly interval 0, and i % 0 would
            // then throw.
            switch (depreciationMethod)
            {
                // In this Asset these depreciable methods do not use monthly, quarterly etc grouped periods
                // Period depreciation amounts are taken in the context of original asset costs. The user
                // reports in months/quarters/yearly amounts, which gets averaged out under the hood to 
                // the underlying period, eg. weekly. What matters here is that the results mathemtically
                // work out correctly to the period in question. So depreciating a $12,000 asset 
                // depreciation @33% weekly depr is depreciated by 12000 * 33%  /52 = $76.92
                // Over 12 months, assuming the asset always remains the same value forever
                // $76.92 * 52 weeks * (1/12 of a year) = $333
                case NodeType.DiminishingValue:
                    boondown = true;
                    // As weekly periods are sometimes default 365.25 eg. 364.25/12 = 30.35 
                    // The next depreciation amount here cannot be worked out if report is set monthly, as it
                    // cannot do a preiod that is fractionally over the end of the number of periods
                    depreciationAmountReqd = depreciable.Forecast.PeriodsPerCycle;
                    break;

                case NodeType.DiminishingMonthly:
                    boondown = true;
                    depreciationAmountReqd = depreciable.Forecast.PeriodsPerYear / 12; // This works out the next depreciation amout by the periods required
                    break;

                default:
                    boondown = false;
                    depreciationAmountReqd = depreciable.Forecast.NumberOfPeriods; // THis works out the next depreciation amout years required
                    break;
            }

            decimal val1 = originalAsset[-1];
            decimal val2 = balances2[-1];
            decimal endBalance = decimal.Zero;
            decimal gainLossTotal = decimal.Zero;
            decimal totalOriginalAsset = originalAsset[-1];
            for (int i = 0; i < depreciable.Forecast.NumberOfPeriods; i++)
            {
                decimal depreciationable = val1 + val2; // Only Depreciate the total originalAsset
                
                // adjustOA is the period's change to cost: gain or loss on sale, less assets sold,
                // less assets added, as read from those lists.
                decimal adjustOA = sale[i] - assetsSold[i] - assetsAdded[i]; // Adjust the original asset sold or bought
                totalOriginalAsset += originalAsset[i];

                if (depreciationMethod == NodeType.DiminishingValue || depreciationMethod == NodeType.StraightLine)
                {
                    // When gain or loss is entered manually and a sale is at least the previous
                    // period's dd figure, the whole book value is written off.
                    if (i > 0 & mangain)
                    {
                        // when we are lesser or equal to that value then we want to clear the balance we need to follow so long as it is manual
                        if (assetsSold[i] > 0 && (assetsSold[i] >= dd[i - 1]))
                        {
                            adjustOA = -depreciationable;
                        }
                    }
                }
                else
                {
                    // prevents underflow 
                    if (mangain && assetsSold[i] > 0 && (depreciationable + adjustOA < 0))
                    {
                        // A manual sale may not take the book value below zero, so the cost change
                        // is limited to exactly clearing it.
                        adjustOA = -depreciationable;
                    }
                }

                // Depreciation on sale is the share of accumulated depreciation matching the part
                // of cost sold, less what earlier sales already took. With −4000 accumulated on
                // 10000 of cost and 2500 sold for nothing, it is 0.4 × 2500 = 1000. For a
                // write-off derivation it is assets sold plus gain or loss.
                if (assetsSold[i] > 0)
                {
                    if (depreciable.AssetsSold.Derivation.NodeType != NodeType.fAssetWriteOff)
                    {
                        decimal delta1 = assetsSold[i] - sale[i];

                        if (delta1 > 0 && totalOriginalAsset > 0)
                        {
                            depreciationOnSale[i] = (-val2 / totalOriginalAsset) * delta1 - endBalance;
                        }
                    }
                    else
                    {
                        depreciationOnSale[i] = assetsSold[i] + sale[i];
                    }

                }
                val1 += adjustOA;
                endBalance += depreciationOnSale[i];
                depreciationable += adjustOA;

                // With a reset interval, the base is set to the book value at each reset period,
                // and between resets only DiminishingValue adds positive cost changes. In every
                // case a negative base is treated as zero.
                if (boondown)
                {
                    if (i % depreciationAmountReqd == 0)
                    {
                        gainLossTotal = depreciationable;
                    }
                    else
                    {
                        if (depreciationMethod == NodeType.DiminishingValue && adjustOA > 0)
                        {
                            gainLossTotal += adjustOA;
                        }
                    }
                }
                else
                {
                    gainLossTotal = val1;
                }
                if (gainLossTotal < 0)
                {
                    gainLossTotal = decimal.Zero;
                }

                // DiminishingValue and StraightLine keep originalAssetVal as cost, read from
                // AssetOriginal in actual periods. ba is a running figure from NetDepreciation,
                // taken as an absolute value each period and read from the rolling budget once
                // actuals have started. dd keeps cost less ba for the next period's sale test.
                if (depreciationMethod == NodeType.DiminishingValue || depreciationMethod == NodeType.StraightLine)
                {
                    if (i <= depreciable.Forecast.CurrentActualsIndex && depreciable.Forecast.ActualsStarted)
                    {
                        originalAssetVal += depreciable.AssetOriginal[currency, budget][i];
                    }
                    else
                    {
                        originalAssetVal += sale[i] - assetsSold[i] - assetsAdded[i];
                    }

                    if (i == 0)
                    {
                        ba[i] = Math.Abs(-balances2[i - 1] - depreciable.NetDepreciation[currency, budget][i]);
                    }
                    else
                    {
                        if (depreciable.Forecast.ActualsStarted)
                        {
                            ba[i] = Math.Abs(ba[i - 1] - depreciable.NetDepreciation[currency, depreciable.Forecast.RollingBudget][i]);
                        }
                        else
                        {
                            ba[i] = Math.Abs(ba[i - 1] - depreciable.NetDepreciation[currency, budget][i]);
                        }

                    }

                    decimal dd2 = originalAssetVal - ba[i];
                    dd[i] = dd2;
                    // Once accumulated depreciation (the opening and this calculation's earlier
                    // periods) reaches the cost, depreciation stops.
                    if (originalAssetVal + val2 <= 0)
                    {
                        balances2[i] = 0;
                    }
                    else
                    {
                        // Actual periods take depreciation from the rolling budget. Forecast
                        // periods charge base × percentage ÷ PeriodsPerYear, negated, so 10000 at
                        // 24% with 12 periods a year gives −200.
                        if (i <= depreciable.Forecast.CurrentActualsIndex && depreciable.Forecast.ActualsStarted)
                        {
                            balances2[i] = depreciable.Depreciation[currency, depreciable.Forecast.RollingBudget][i];
                        }
                        else
                        {
                            balances2[i] = -gainLossTotal * depreciationPercentage[i] /
                                                  depreciable.Forecast.PeriodsPerYear;
                        }
                    }


                }
                else
                {
                    // Other methods take net depreciation as entered in actual periods, and the
                    // same percentage formula afterwards.
                    if (i <= depreciable.Forecast.CurrentActualsIndex && depreciable.Forecast.ActualsStarted)
                    {

                        balances2[i] = depreciable.NetDepreciation[currency, budget][i];
                    }
                    else
                    {
                        balances2[i] = -gainLossTotal * depreciationPercentage[i] / depreciable.Forecast.PeriodsPerYear;
                    }
                }
                // val2 picks up this period's unrounded depreciation, so later bases and the stop
                // test include it.
                val2 += balances2[i];
            }

            // Each list is rounded separately before cost and balance are rebuilt from them.
            balances2.RoundValues();
            depreciationOnSale.RoundValues();
            sale.RoundValues();

            // Calculate the balance of the assets after depreciation
            originalAsset.Copy(sale).Subtract(assetsAdded).Subtract(assetsSold);

            // Book value is cost plus depreciation. AdjustBalance then floors the running value at
            // zero and moves any excess into depreciation.
            balance.Sum(originalAsset, balances2);
            AdjustBalance(balance, balances2, false);

            depreciable.Depreciation[currency, budget].Copy(balances2);
            depreciable.DepreciationOnSale[currency, budget].Copy(depreciationOnSale);
            depreciable.AssetOriginal[currency, budget].Copy(originalAsset);
            depreciable.Asset[currency, budget].Copy(balance, -1);
          
            // Only a manually entered gain or loss is written back, in its rounded form.
            if (mangain)
            {
                depreciable.GainLossOnSale[currency, budget].Copy(sale);
            }
        }

        /// <summary>
        /// Variant of CalculateDepreciation with no reset interval, so the base is the running cost
        /// every period. For DiminishingValue and StraightLine the percentage formula applies in
        /// forecast periods. For other methods, forecast depreciation is the entered Depreciation
        /// less depreciation on sale. The results are rounded, clamped with AdjustBalance and
        /// copied back the same way.
        /// </summary>
        internal static void CalculateDepreciationManual(Depreciable depreciable, NodeType depreciationMethod, Currency currency, Budget budget)
        {
            TempValueList assetsAdded = new TempValueList(depreciable.AssetsAdded[currency, budget]);
            TempValueList assetsSold = new TempValueList(depreciable.AssetsSold[currency, budget]);
            TempValueList originalAsset = new TempValueList(depreciable.Forecast, 0m, 0, depreciable.Forecast.FirstDataPeriodIndex);
            originalAsset[-1] = depreciable.AssetOriginal[currency, budget][-1];
            TempValueList depreciationResult = new TempValueList(depreciable.Forecast, 0m, 0, depreciable.Forecast.FirstDataPeriodIndex);
            depreciationResult[-1] = depreciable.Depreciation[currency, budget][-1];
            TempValueList depreciationOnSale = new TempValueList(depreciable.Forecast, 0m, 0, depreciable.Forecast.FirstDataPeriodIndex);
            TempValueList sale = new TempValueList(depreciable.GainLossOnSale[currency, budget]);
            bool mangain = depreciable.GainLossOnSale.Derivation is ManuallyEntered;
            TempValueList balance = new TempValueList(depreciable.Forecast, 0m, 0, depreciable.Forecast.FirstDataPeriodIndex);
            decimal originalAssetVal = originalAsset[-1];
            balance[-1] = originalAsset[-1] + depreciationResult[-1];

            DepreciationPercentage depreciationPercentage = depreciable.Depreciation.Derivation.GetChild<DepreciationPercentage>();
            decimal[] dd = new decimal[depreciable.Forecast.NumberOfPeriods];
            decimal[] ba = new decimal[depreciable.Forecast.NumberOfPeriods];

            bool boondown = false;
            int depreciationAmountReqd = depreciable.Forecast.NumberOfPeriods;

            decimal val1 = originalAsset[-1];
            decimal val2 = depreciationResult[-1];
            decimal endBalance = decimal.Zero;
            decimal gainLossTotal = decimal.Zero;
            decimal totalOriginalAsset = originalAsset[-1];
            for (int i = 0; i < depreciable.Forecast.NumberOfPeriods; i++)
            {
                decimal depreciationable = val1 + val2; // Only Depreciate the total originalAsset
                
                decimal adjustOA = sale[i] - assetsSold[i] - assetsAdded[i]; // Adjust the original asset sold or bought
                totalOriginalAsset += originalAsset[i];

                if (depreciationMethod == NodeType.DiminishingValue || depreciationMethod == NodeType.StraightLine)
                {
                    if (i > 0 & mangain)
                    {
                        // when we are lesser or equal to that value then we want to clear the balance we need to follow so long as it is manual
                        if (assetsSold[i] > 0 && (assetsSold[i] >= dd[i - 1]))
                        {
                            adjustOA = -depreciationable;
                        }
                    }
                }
                else
                {
                    // prevents underflow 
                    if (mangain && assetsSold[i] > 0 && (depreciationable + adjustOA < 0))
                    {
                        adjustOA = -depreciationable;
                    }
                }

                if (assetsSold[i] > 0)
                {
                    if (depreciable.AssetsSold.Derivation.NodeType != NodeType.fAssetWriteOff)
                    {
                        decimal delta1 = assetsSold[i] - sale[i];

                        if (delta1 > 0 && totalOriginalAsset > 0)
                        {
                            depreciationOnSale[i] = (-val2 / totalOriginalAsset) * delta1 - endBalance;
                        }
                    }
                    else
                    {
                        depreciationOnSale[i] = assetsSold[i] + sale[i];
                    }

                }
                val1 += adjustOA;
                endBalance += depreciationOnSale[i];
                depreciationable += adjustOA;

                if (boondown)
                {
                    if (i % depreciationAmountReqd == 0)
                    {
                        gainLossTotal = depreciationable;
                    }
                    else
                    {
                        if (depreciationMethod == NodeType.DiminishingValue && adjustOA > 0)
                        {
                            gainLossTotal += adjustOA;
                        }
                    }
                }
                else
                {
                    gainLossTotal = val1;
                }
                if (gainLossTotal < 0)
                {
                    gainLossTotal = decimal.Zero;
                }

                if (depreciationMethod == NodeType.DiminishingValue || depreciationMethod == NodeType.StraightLine)
                {
                    if (i <= depreciable.Forecast.CurrentActualsIndex && depreciable.Forecast.ActualsStarted)
                    {
                        originalAssetVal += depreciable.AssetOriginal[currency, budget][i];
                    }
                    else
                    {
                        originalAssetVal += sale[i] - assetsSold[i] - assetsAdded[i];
                    }

                    if (i == 0)
                    {
                        ba[i] = Math.Abs(-depreciationResult[i - 1] - depreciable.NetDepreciation[currency, budget][i]);
                    }
                    else
                    {
                        if (depreciable.Forecast.ActualsStarted)
                        {
                            ba[i] = Math.Abs(ba[i - 1] - depreciable.NetDepreciation[currency, depreciable.Forecast.RollingBudget][i]);
                        }
                        else
                        {
                            ba[i] = Math.Abs(ba[i - 1] - depreciable.NetDepreciation[currency, budget][i]);
                        }

                    }

                    decimal dd2 = originalAssetVal - ba[i];
                    dd[i] = dd2;
                    // Depreciation is 0 here once cost less the running absolute net depreciation
                    // in ba is 0 or less.
                    if (originalAssetVal - ba[i] <= 0)
                    {
                        depreciationResult[i] = 0;
                    }
                    else
                    {
                        if (i <= depreciable.Forecast.CurrentActualsIndex && depreciable.Forecast.ActualsStarted)
                        {
                            depreciationResult[i] = depreciable.Depreciation[currency, depreciable.Forecast.RollingBudget][i];
                        }
                        else
                        {
                            depreciationResult[i] = -gainLossTotal * depreciationPercentage[i] /
                                                  depreciable.Forecast.PeriodsPerYear;
                        }
                    }


                }
                else
                {
                    if (i <= depreciable.Forecast.CurrentActualsIndex && depreciable.Forecast.ActualsStarted)
                    {

                        depreciationResult[i] = depreciable.NetDepreciation[currency, budget][i];
                    }
                    else
                    {
                        // Forecast depreciation is the entered figure less any depreciation on
                        // sale in the same period. −300 entered with 50 on sale gives −350.
                        depreciationResult[i] = depreciable.Depreciation[currency, budget][i] - depreciationOnSale[i];
                    }
                }
                val2 += depreciationResult[i];
            }

            depreciationResult.RoundValues();
            depreciationOnSale.RoundValues();
            sale.RoundValues();

            // Calculate the balance of the assets after depreciation
            originalAsset.Copy(sale).Subtract(assetsAdded).Subtract(assetsSold);

            balance.Sum(originalAsset, depreciationResult);
            AdjustBalance(balance, depreciationResult, false);

            depreciable.Depreciation[currency, budget].Copy(depreciationResult);
            depreciable.DepreciationOnSale[currency, budget].Copy(depreciationOnSale);
            depreciable.AssetOriginal[currency, budget].Copy(originalAsset);
            depreciable.Asset[currency, budget].Copy(balance, -1);
            if (mangain)
            {
                depreciable.GainLossOnSale[currency, budget].Copy(sale);
            }
        }

        /// <summary>
        /// Rebuilds cost, depreciation on sale and book value around depreciation entered by hand.
        /// The entered Depreciation is used unchanged apart from rounding, with NetDepreciation's
        /// opening as accumulated depreciation. A write-off gain-or-loss derivation is treated as
        /// not manual and carries no gain or loss. The balance is reconciled against actual net
        /// depreciation by AdjustBalanceDepreciation before being written back.
        /// </summary>
        internal static void CalculateAssetWithManEnteredDep(Depreciable depreciable, NodeType depreciationMethod, Currency currency, Budget budget)
        {
            TempValueList assetsAdded = new TempValueList(depreciable.AssetsAdded[currency, budget]);
            TempValueList assetsSold = new TempValueList(depreciable.AssetsSold[currency, budget]);
            TempValueList originalAsset = new TempValueList(depreciable.Forecast);
            originalAsset[-1] = depreciable.AssetOriginal[currency, budget][-1];
            TempValueList depreciationResult = new TempValueList(depreciable.Forecast);
            depreciationResult.Copy(depreciable.Depreciation[currency, budget]);
            depreciationResult[-1] = depreciable.NetDepreciation[currency, budget][-1];
            TempValueList depreciationOnSale = new TempValueList(depreciable.Forecast);
            // This list is filled from NetDepreciation and passed to AdjustBalanceDepreciation as
            // its netDepreciation for the actual periods. The depreciation on sale written back is
            // held in sale, not here.
            depreciationOnSale.Copy(depreciable.NetDepreciation[currency, budget]);
            depreciationOnSale[-1] = depreciable.NetDepreciation[currency, budget][-1];
            TempValueList sale = new TempValueList(depreciable.Forecast);
            TempValueList sale1 = new TempValueList(depreciable.GainLossOnSale[currency, budget]);
            bool mangain = depreciable.GainLossOnSale.Derivation is ManuallyEntered;
            if (depreciable.GainLossOnSale.Derivation is AssetWriteOff)
            {
                mangain = false;
                sale1 = new TempValueList(depreciable.Forecast);
            }
            TempValueList balance = new TempValueList(depreciable.Forecast);
            balance[-1] = originalAsset[-1] + depreciationResult[-1];

            DepreciationPercentage depreciationPercentage = depreciable.Depreciation.Derivation.GetChild<DepreciationPercentage>();

            decimal val1 = originalAsset[-1];
            decimal val2 = depreciationResult[-1];
            decimal endBalance = decimal.Zero;
            for (int i = 0; i < depreciable.Forecast.NumberOfPeriods; i++)
            {
                decimal depreciationable = val1 + val2; // Only Depreciate the total originalAsset
                decimal adjustOA = sale1[i] - assetsSold[i] - assetsAdded[i]; // Adjust the original asset sold or bought

                if (mangain && assetsSold[i] > 0 && (depreciationable + adjustOA) < 0)
                {
                    adjustOA = -depreciationable;
                }

                // Depreciation on sale is the sold part of cost, as a share of running cost, times
                // the accumulated depreciation, less earlier sales' share. 2500 sold out of 10000
                // with −4000 accumulated gives 1000.
                if (assetsSold[i] > 0)
                {
                    if (depreciable.AssetsSold.Derivation.NodeType != NodeType.fAssetWriteOff)
                    {
                        decimal delta1 = assetsSold[i] - sale1[i];

                        if (delta1 > 0 && val1 > 0)
                        {
                            sale[i] = (delta1 / val1) * -val2 - endBalance;
                        }
                    }
                    else
                    {
                        sale[i] = assetsSold[i] + sale1[i];
                    }

                }
                val1 += adjustOA;
                endBalance += sale[i];
                depreciationable += adjustOA;

                // Accumulated depreciation moves by the entered figure each period and only feeds
                // the sale calculation above.
                val2 += depreciationResult[i];
            }

            depreciationResult.RoundValues();
            sale.RoundValues();
            sale1.RoundValues();

            // Calculate the balance of the assets after depreciation
            originalAsset.Copy(sale1).Subtract(assetsAdded).Subtract(assetsSold);

            balance.Sum(originalAsset, depreciationResult);
            AdjustBalanceDepreciation(balance, depreciationResult, depreciationOnSale, false);

            depreciable.Depreciation[currency, budget].Copy(depreciationResult);
            depreciable.DepreciationOnSale[currency, budget].Copy(sale);
            depreciable.AssetOriginal[currency, budget].Copy(originalAsset);
            depreciable.Asset[currency, budget].Copy(balance, -1);
            if (mangain)
            {
                depreciable.GainLossOnSale[currency, budget].Copy(sale1);
            }
        }

        /// <summary>
        /// Weight of a bucket after the early ones: index − numberOfEarlyBuckets for indexes
        /// strictly between numberOfEarlyBuckets and numberOfPaymentBuckets, and 0 otherwise. With
        /// 2 early buckets and 9 buckets, index 5 weighs 3, while indexes 0 to 2 and 9 weigh 0.
        /// </summary>
        private static decimal GetBucketWeighting(int index, int numberOfPaymentBuckets, int numberOfEarlyBuckets)
        {
            if (index > numberOfEarlyBuckets && index < numberOfPaymentBuckets)
            {
                return index - numberOfEarlyBuckets;
            }

            return 0;
        }

        /// <summary>
        /// Schedules retention payments from a bucket profile in which each bucket index is a
        /// period number counted from the forecast start, with no early buckets. A non-zero opening
        /// is spread over the later buckets in proportion to their percentages. All retention
        /// invoiced over the periods is then paid as one sum split by the bucket percentages, and
        /// the result is rounded before being copied.
        /// </summary>
        public static void CalculateRetentionPaymentProfile(Derivable result, Derivable invoice, ValueList paymentProfile, decimal opening = 0m)
        {
            if (invoice == null)
            {
                return;
            }

            //------------------
            // For retentions the decending order of the payment profile input list is:
            //
            // [8]   [7]   [6]   [5]   [4]   [3]   [2]   [1]   [0]
            // -1m  0-Yet  1-2m  2-3m  3-4m  4-6m  7-9m 10+m   ??m_to_? 
            //              A    B     C     D     E     F     G
            //                   -1     0     1     2     4    7
            //
            // The index is the bucket number that the percentage will be paid
            // The letter is the line that these buckets will used to for determining the 
            // weighting.
            //
            // If we say bucket index is x and number of payment months is y, and 2 earlyBuckets
            // and 9 buckets: 
            // ------------------
            // Weighting is 
            // 
            // if  x > 2 (earlyBuckets) and < 9 (buckets) then weighting = x - 2 (earlyBuckets)
            // else 0
            // ------------------

            int buckets = result.Forecast.Periods.Count<Period>();
            int earlyBuckets = 0;

            Derivable paymentDue = new TempValueList(result.Forecast);
            Derivable retention = new TempValueList(invoice.Forecast);
            retention.Copy(invoice);

            Derivable bucketPercentage = new TempValueList(paymentProfile);

            // Opening is assumed to have the same profile buckets as the debtors
            // Not the periods
            if (opening != 0)
            {
                // Only buckets from 1 upward with a positive percentage share the opening,
                // renormalised to a total of 1. Percentages of 0.2 in bucket 1 and 0.6 in bucket 2
                // become 0.25 and 0.75, so an opening of 1000 pays 250 in period 0 and 750 in
                // period 1; bucket b goes to period b − 1.
                int lastBucket = -1;
                decimal totalPercent = 0;
                for (int i = earlyBuckets + 1; i < buckets; i++)
                {
                    if (bucketPercentage[i] > 0  && GetBucketWeighting(i, buckets, earlyBuckets) != 0)
                    {
                        lastBucket = i;
                        totalPercent += bucketPercentage[i];
                    }
                }

                if (lastBucket < 0)
                {
                    // We have no weightings for this, must still fulfil the opening amount
                    paymentDue[0] = opening;
                }
                else
                {
                    decimal[] normalisedPercent = new decimal[buckets];
                    decimal weightingTotal = 0;
                    // Calculate weightings
                    for (int i = earlyBuckets + 1; i <= lastBucket; i++)
                    {
                        normalisedPercent[i] = bucketPercentage[i] / totalPercent;
                        weightingTotal += GetBucketWeighting(i, buckets, earlyBuckets) * bucketPercentage[i] / totalPercent;
                    }

                    decimal balance = opening;

                    for (int i = earlyBuckets + 1 + paymentDue.Forecast.FirstDataPeriodIndex; i <= lastBucket; i++)
                    {

                        if (i - earlyBuckets - 1 <= bucketPercentage.EndIndex)
                        {
                            paymentDue[i - earlyBuckets - 1] += normalisedPercent[i] * balance;
                        }
                    }
                }
            }

            decimal totalRetention = 0;

            decimal totalRetentionPaymentProfile = 0;

            decimal totalRetentionBalance = 0;

            int index = 0 - earlyBuckets;

            // totalRetention is every retention amount from the payment list's start to the end of
            // the retention list. It is paid as one sum, not per invoice period.
            for (int i = paymentDue.StartIndex; i <= retention.EndIndex; i++)
            {
                totalRetention += retention[i];
            }

            if (totalRetention != 0)
            {
                totalRetentionBalance = 0;
                // Each positive bucket j pays its percentage of the total in period j. Whatever
                // the percentages leave uncovered goes to the last positive bucket's period. With
                // 1000 retained, 0.5 in bucket 3 and 0.3 in bucket 5, period 3 gets 500 and period
                // 5 gets 500. Periods before FirstDataPeriodIndex or after the retention list's
                // end are dropped.
                for (int j = 0; j <= bucketPercentage.EndIndex; j++)
                {
                    if (bucketPercentage[j] > 0)
                    {
                        index = j - earlyBuckets;
                        totalRetentionPaymentProfile = bucketPercentage[j] * totalRetention;

                        if (index >= paymentDue.Forecast.FirstDataPeriodIndex && index <= retention.EndIndex)
                        {
                            paymentDue[index] += totalRetentionPaymentProfile;
                        }

                        totalRetentionBalance += totalRetentionPaymentProfile;
                    }
                }

                if (index >= paymentDue.Forecast.FirstDataPeriodIndex && index <= retention.EndIndex)
                {
                    paymentDue[index] += (totalRetention - totalRetentionBalance);
                }
            }

            result.Copy(paymentDue.RoundValues());
        }

        /// <summary>
        /// Calculates the payment depending on when the payment will be made for disbursements. As payment profile amounts taken from within a single month
        /// are only calculated on the first of the month if the payment profile is disbursements
        /// </summary>
        /// <param name="result">The calculation result</param>
        /// <param name="invoice">The invoice amount for which the payment is being calculated</param>
        /// <param name="paymentProfile">The profile for which the payment is to be made pulled from the settings</param>
        public static void CalculatePaymentProfile(ValueList result, ValueList invoice, ValueList paymentProfile, decimal opening = 0m)
        {
            // Spreads each period's invoice over later periods, or earlier ones for early buckets,
            // using the bucket percentages from the forecast settings. Bucket j moves an invoice
            // from period i to period i + j − earlyBuckets. A non-zero opening is first spread
            // over the buckets after the early ones, as CalculateRetentionPaymentProfile does. The
            // rounded schedule is copied into result.
            if (invoice == null)
            {
                return;
            }

            int buckets = result.Forecast.Settings.PaymentProfileBuckets.Value;
            int earlyBuckets = result.Forecast.Settings.PaymentProfileEarlyBuckets.Value;

            Derivable paymentDue = new TempValueList(result.Forecast);
            Derivable considInvoice = new TempValueList(invoice);
            Derivable bucketPercentage = new TempValueList(paymentProfile);

            // Opening is assumed to have the same profile buckets as the debtors
            // Not the periods
            if (opening != 0)
            {
                int lastBucket = -1;
                decimal totalPercent = 0;
                for (int i = earlyBuckets + 1; i < buckets; i++)
                {
                    if (bucketPercentage[i] > 0  && GetBucketWeighting(i, buckets, earlyBuckets) != 0)
                    {
                        lastBucket = i;
                        totalPercent += bucketPercentage[i];
                    }
                }

                if (lastBucket < 0)
                {
                    // We have no weightings for this, must still fulfil the opening amount
                    paymentDue[0] = opening;
                }
                else
                {
                    decimal[] normalisedPercent = new decimal[buckets];
                    decimal weightingTotal = 0;
                    // Calculate weightings
                    for (int i = earlyBuckets + 1; i <= lastBucket; i++)
                    {
                        normalisedPercent[i] = bucketPercentage[i] / totalPercent;
                        weightingTotal += GetBucketWeighting(i, buckets, earlyBuckets) * bucketPercentage[i] / totalPercent;
                    }

                    decimal balance = opening;

                    // Bucket b of the opening is paid in period b − earlyBuckets − 1. With one
                    // early bucket, bucket 2, the first one after it, lands in period 0.
                    for (int i = earlyBuckets + 1 + paymentDue.Forecast.FirstDataPeriodIndex; i <= lastBucket; i++)
                    {

                        if (i - earlyBuckets - 1 <= bucketPercentage.EndIndex)
                        {
                            paymentDue[i - earlyBuckets - 1] += normalisedPercent[i] * balance;
                        }
                    }
                }
            }

            decimal totalValue = 0;
            decimal totalProfile = 0;
            decimal totalBalance = 0;

            int index = 0 - earlyBuckets;

            for (int i = paymentDue.StartIndex; i <= considInvoice.EndIndex; i++)
            {
                totalValue = considInvoice[i];

                if (totalValue != 0)
                {
                    totalBalance = 0;

                    for (int j = 0; j <= bucketPercentage.EndIndex; j++)
                    {
                        if (bucketPercentage[j] > 0)
                        {
                            // Take one early bucket and 1000 invoiced in period 4, with 0.6 in
                            // bucket 1 and 0.3 in bucket 2. Then 600 is paid in period 4 and 300
                            // in period 5, and the 100 left uncovered is added to period 5, the
                            // last positive bucket. Amounts landing before FirstDataPeriodIndex or
                            // after the invoice list's end are dropped.
                            index = i + j - earlyBuckets;
                            totalProfile = bucketPercentage[j] * totalValue;

                            if (index >= paymentDue.Forecast.FirstDataPeriodIndex && index <= considInvoice.EndIndex)
                            {
                                paymentDue[index] += totalProfile;
                            }

                            totalBalance += totalProfile;
                        }
                    }

                    if (index >= paymentDue.Forecast.FirstDataPeriodIndex && index <= considInvoice.EndIndex)
                    {
                        paymentDue[index] += (totalValue - totalBalance);
                    }
                }
            }

            result.Copy(paymentDue.RoundValues());

        }

        /// <summary>
        /// Buys stock in whole batches. Each period, usage is added to stock on hand, and while
        /// stock is below the minimum another batch is bought and recorded as a negative amount in
        /// the result. Stock of 50, usage of −40, a minimum of 30 and batches of 25 give one batch,
        /// 35 on hand and −25 in the result. If any of the three input lists is null, result is
        /// left unchanged.
        /// </summary>
        public static void AddBatches(Derivable result, Derivable useage, Derivable batchAmount, Derivable minimumStockLevel, decimal openingBalance)
        {
            Derivable tempResult = new TempValueList(result.Forecast);

            bool allowNegatives = tempResult.Forecast.Settings.AllowNegativeStockBalances;

            // Nothing has been set
            if (minimumStockLevel != null && batchAmount != null && useage != null)
            {
                decimal stockOnHand = 0;

                // The opening balance counts only before actuals have started; otherwise stock on
                // hand starts at 0.
                if (!tempResult.Forecast.ActualsStarted || tempResult.Forecast.CurrentActualsIndex < 0)
                {
                    stockOnHand = openingBalance;
                }

                for (int i = tempResult.StartIndex; i <= tempResult.EndIndex; i++)
                {
                    // If negative stock balances are not allowed, make it so every new batch has atleast one unit 
                    if (allowNegatives == false && batchAmount[i] <= 0)
                    {
                        // When negative stock is not allowed, a batch size of 0 or less is raised
                        // to 1, and the change is written into the caller's batchAmount list.
                        batchAmount[i] = 1;
                    }

                    // Check batch size is valid and has been set to add new batches
                    if (batchAmount[i] > 0)
                    {
                        // Usage is applied only in periods with a positive batch size. Other
                        // periods leave stock on hand unchanged.
                        stockOnHand += useage[i];

                        while (stockOnHand < minimumStockLevel[i])
                        {
                            // Use the profile amnd add a new batch based on batch size
                            tempResult[i] -= batchAmount[i];
                            stockOnHand += batchAmount[i];
                        }

                    }
                }

                result.Copy(tempResult.RoundValues());
            }

        }

        /// <summary>
        /// Unit-based version: stock on hand is counted in units, usage units are subtracted, and
        /// whole batches are added while stock is below the minimum units. The units bought go to
        /// PurchaseUnits, and result gets their cost, units × price per unit, negated and rounded.
        /// </summary>
        public static void AddBatchesUnits(Derivable result, Derivable priceperunit, Derivable useageUnits, Derivable batchsize, Derivable minimumStockUnits, PurchaseUnits PurchaseUnits, decimal openingBalance)
        {
            Derivable tempResult = new TempValueList(result.Forecast);

          
            decimal stockOnHand = 0;

            if (!tempResult.Forecast.ActualsStarted || tempResult.Forecast.CurrentActualsIndex < 0)
            {
                // The opening stock value is turned into units at the first period's price, as in
                // StockUnitsData.
                if (priceperunit[tempResult.Forecast.FirstDataPeriodIndex] > 0)
                {
                    // An opening value of 500 at a first-period price of 5 is 100 units. With no
                    // positive price, the opening counts as 0 units.
                    stockOnHand = Math.Round(openingBalance / priceperunit[tempResult.Forecast.FirstDataPeriodIndex], tempResult.DecimalPlaces, MidpointRounding.AwayFromZero);
                }
            }

            for (int i = result.StartIndex; i <= result.EndIndex; i++)
            {
                // Check batch size is valid and has been set to add new batches
                if (batchsize[i] > 0)
                {
                    // With 100 units, usage of 80, a minimum of 40 and batches of 30, stock falls
                    // to 20 and one batch brings it to 50, so 30 units are bought.
                    stockOnHand -= useageUnits[i];
                    while (stockOnHand < minimumStockUnits[i])
                    {
                        // Use the profile amnd add a new batch based on batch size
                        tempResult[i] += batchsize[i];
                        stockOnHand += batchsize[i];
                    }
                }
            }

            PurchaseUnits.Copy(tempResult);
            
            // Work out the cost in dollars from the units
            result.Copy(tempResult.Multiply(priceperunit).Multiply(-1).RoundValues());
        }

        /// <summary>
        /// Derives units bought from target closing units: purchases are the target, less the
        /// previous closing, plus the period's usage. Going from 100 to 120 units while using 30
        /// means buying 50. Each target becomes the next period's starting stock, and the cost is
        /// units × price per unit, negated and rounded.
        /// </summary>
        public static void StockUnitsData(Derivable result, Derivable priceperunit, Derivable useageUnits, Derivable stockunits, PurchaseUnits PurchaseUnits, decimal openingBalance)
        {
            Derivable tempResult = new TempValueList(result.Forecast);
            decimal stockOnHand = 0;

            if (!tempResult.Forecast.ActualsStarted || tempResult.Forecast.CurrentActualsIndex < 0)
            {
                if (priceperunit[tempResult.Forecast.FirstDataPeriodIndex] > 0)
                {
                    stockOnHand = Math.Round(openingBalance / priceperunit[tempResult.Forecast.FirstDataPeriodIndex], tempResult.DecimalPlaces, MidpointRounding.AwayFromZero);
                }
            }
            for (int i = tempResult.StartIndex; i <= tempResult.EndIndex; i++)
            {
                // Use the profile amnd add a new batch based on batch size
                tempResult[i] = stockunits[i] - stockOnHand + useageUnits[i];
                stockOnHand = stockunits[i];
            }

            PurchaseUnits.Copy(tempResult);
            // Work out the cost in dollars from the units
            result.Copy(tempResult.Multiply(priceperunit).Multiply(-1).RoundValues());
        }

        /// <summary>
        /// Sets each period to balance plus usage. Nothing is written when usage is null.
        /// </summary>
        public static void ClosingStock(Derivable _result, Derivable useageUnits, Derivable balance, decimal openingBalance)
        {
            if (useageUnits != null)
            {
                for (int i = _result.StartIndex; i <= _result.EndIndex; i++)
                {
                    _result[i] = balance[i] + useageUnits[i];
                }
            }
        }

        /// <summary>
        /// Delays the source by writeOffPeriod periods. From FirstDataPeriodIndex + writeOffPeriod
        /// on, each forecast period takes the source value from writeOffPeriod periods earlier. The
        /// periods before that get the opening spread evenly, or 0 in actual periods. With
        /// FirstDataPeriodIndex 0, period 3 and an opening of 300, forecast periods 0 to 2 get 100
        /// each and period 3 gets the source's first value. Actual periods after the delay are not
        /// written.
        /// </summary>
        public static void AutoWriteOff(Derivable _result, Derivable source, int writeOffPeriod, decimal openingBalance)
        {
            int j = _result.Forecast.FirstDataPeriodIndex;
            int writeOffStart = _result.Forecast.FirstDataPeriodIndex + writeOffPeriod;
            for (int i = writeOffStart; i <= _result.EndIndex; i++)
            {
                if (i > _result.Forecast.CurrentActualsIndex)
                {
                    _result[i] = source[j];
                }
                j++;
            }

            if (writeOffPeriod > 0)
            {
                for (int i = _result.Forecast.FirstDataPeriodIndex; i < writeOffStart; i++)
                {
                    if (i > _result.Forecast.CurrentActualsIndex)
                    {
                        _result[i] = (openingBalance / writeOffPeriod);
                    }
                    else
                    {
                        _result[i] = 0;
                    }
                }

            }
        }

        /// <summary>
        /// Each period's tax is profit times the tax rate, negated, then rounded. Profit of 1000 at
        /// 28% gives −280.
        /// </summary>
        internal static void ProvisionalTax(Derivable result, Derivable pnl, Derivable taxRate, decimal paid)
        {
            TempValueList topOfBal = new TempValueList(result.Forecast);
            TempValueList bottomOfBal = new TempValueList(result.Forecast);

            topOfBal[-1] = paid;
            bottomOfBal[-1] = paid * taxRate[result.StartIndex];

            for (int i = result.StartIndex; i <= result.EndIndex; i++)
            {
                result[i] = pnl[i] * taxRate[i] * -1;
            }

            result.RoundValues();
        }

        /// <summary>
        /// Loss-making periods pay nothing. Other periods pay the percentage of profit, negated, so
        /// 1000 at 10% gives −100.
        /// </summary>
        internal static void Dividend(Derivable result, Derivable pnl, Derivable percent)
        {
            for (int i = result.StartIndex; i <= result.EndIndex; i++)
            {
                if (pnl[i] < 0)
                {
                    result[i] = 0;
                }
                else
                {
                    result[i] = -(pnl[i] * percent[i]);
                }
            }
            result.RoundValues();
        }

        /// <summary>
        /// Applies the percentage to the running balance, including the period's own movement. An
        /// opening of 1000 and a movement of 200 at 5% give −60.
        /// </summary>
        internal static void PrecentageOfBalance(Derivable result, Derivable balance, Derivable percent)
        {
            decimal initAmt = balance[-1];
            for (int i = result.StartIndex; i <= result.EndIndex; i++)
            {
                initAmt += balance[i];
                result[i] = -initAmt * percent[i];
            }
            result.RoundValues();
        }

        /// <summary>
        /// Same as PrecentageOfBalance with the result multiplied by ResultSign. A ResultSign of −1
        /// gives 60 in that example.
        /// </summary>
        internal static void PrecentageOfBalanceResult(Derivable result, Derivable balance, Derivable percent, int ResultSign)
        {
            decimal initAmt = balance[-1];
            for (int i = result.StartIndex; i <= result.EndIndex; i++)
            {
                initAmt += balance[i];
                result[i] = -initAmt * percent[i] * ResultSign;
            }
            result.RoundValues();
        }

        /// <summary>
        /// Applies banded percentages to the cumulative absolute total, then turns the cumulative
        /// figures into per-period increments. With 10% up to 1000 and 5% above, totals of 800 and
        /// then 600 give cumulative figures of 80 and 100 + 20 = 120, stored as 80 and 40. Each
        /// period keeps the sign of its own total.
        /// </summary>
        public static void RetentionBanding(Derivable results, Derivable totals, Banding banding)
        {
            TempValueList tempResult = new TempValueList(results.Forecast);
            TempValueList result = new TempValueList(results.Forecast);

            Banding(tempResult, totals, banding);

            decimal accruedTotal = 0;

            for (int i = totals.StartIndex; i <= totals.EndIndex; i++)
            {
                decimal amt = Math.Abs(totals[i]);
                if (amt > 0)
                {
                    accruedTotal += amt;
                    int sign = Math.Sign(totals[i]);

                    decimal lastAmt = 0;
                    for (int j = 0; j < banding.Count; j++)
                    {
                        decimal rangeAmount = banding.GetAmount(j);

                        if (accruedTotal <= rangeAmount || j == banding.Count - 1)
                        {
                            result[i] += sign * (banding.GetPercentage(j) * (accruedTotal - lastAmt));
                            break;
                        }

                        result[i] += sign * (banding.GetPercentage(j) * (rangeAmount - lastAmt));
                        lastAmt = rangeAmount;
                    }
                }
            }

            result.RoundValues();

            decimal accruedTotalamt = 0;

            // Each non-zero period is reduced by the previous non-zero cumulative figure. Zero
            // periods are skipped and do not reset it.
            for (int i = 0; i <= result.EndIndex; i++)
            {
                if (result[i] != 0)
                {
                    decimal rtensum = result[i];

                    result[i] -= (accruedTotalamt);

                    accruedTotalamt = rtensum;
                }
            }

            results.Copy(result);
            results.RoundValues();

        }

        /// <summary>
        /// Tiered calculation per period on the absolute total. Each band's percentage applies to
        /// the slice between the previous band's amount and its own, and the last band takes
        /// everything above the one before it. With 10% up to 1000 and 20% above, 1500 gives 100 +
        /// 100 = 200, signed like the total. Amounts are added to whatever results already holds,
        /// and nothing is added when there are no bands.
        /// </summary>
        public static void Banding(Derivable results, Derivable totals, Banding banding)
        {
            for (int i = totals.StartIndex; i <= totals.EndIndex; i++)
            {
                decimal amt = Math.Abs(totals[i]);
                int sign = Math.Sign(totals[i]);
                decimal rangeAmount;
                decimal lastAmt = decimal.Zero;
                for (int j = 0; j < banding.Count; j++)
                {
                    rangeAmount = banding.GetAmount(j);
                    if (amt <= rangeAmount || j == banding.Count - 1)
                    {
                        results[i] += sign * (banding.GetPercentage(j) * (amt - lastAmt));
                        break;
                    }

                    results[i] += sign * (banding.GetPercentage(j) * (rangeAmount - lastAmt));
                    lastAmt = rangeAmount;
                }
            }

            results.RoundValues();
        }

        /// <summary>
        /// Monthly periods are labelled with the localised month and the last two digits of a
        /// four-digit year. Other frequencies get a word chosen by period length and a count
        /// starting at 1.
        /// </summary>
        public static string GetLabel(Frequency PeriodFrequency, DateTime ForecastStartDate, int PeriodsPerYear, int DaysPerPeriod, int index)
        {
            // Get the days per n periods
            string label;
            int yearIndex;
            if (PeriodFrequency == Frequency.Monthly)
            {
                // Find out the month label the tick should represnt
                int monthIndex = (index + ForecastStartDate.Month - 1) % PeriodsPerYear;

                // Work out the year labels for the axis
                yearIndex = index / PeriodsPerYear;

                // The year moves on when the month wraps past the year end. Starting in month 7
                // with 12 periods a year, index 6 gives month index (6 + 6) % 12 = 0, which is
                // less than 6, so it falls in the following year. Index 5 gives month index 11 in
                // the start year.
                if (monthIndex < index % PeriodsPerYear)
                {
                    yearIndex++;
                }

                label = Localization.GetLocalizedLabel((Month)monthIndex) + " " + (ForecastStartDate.Year + yearIndex).ToString().Substring(2);
            }
            else
            {
                // Lengths of 28 and 30 days are both labelled Month, and any length not listed
                // falls back to Period. Index 0 of 7-day periods reads Week 1.
                switch (DaysPerPeriod)
                {
                    case 7:
                        label = "Week";
                        break;

                    case 14:
                        label = "Fortnight";
                        break;

                    case 28:
                    case 30:
                        label = "Month";
                        break;

                    case 90:
                        label = "Quarter";
                        break;

                    case 180:
                        label = "Half-Year";
                        break;

                    case 365:
                        label = "Year";
                        break;

                    default:
                        label = "Period";
                        break;
                }

                yearIndex = index + 1;
                label += " " + yearIndex.ToString();
            }

            return label;
        }
        /// <summary>
        /// Gets the column name based on index
        /// </summary>
        /// <param name="columnIndex">Index for finding column name</param>
        /// <returns></returns>
        public static string GetColumnName(int columnIndex)
        {
            // Spreadsheet-style column letters from a 0-based index, in bijective base 26: 0 gives
            // A, 25 gives Z, 26 gives AA and 27 gives AB. Letters are prepended, and subtracting 1
            // after each division makes the next letter start at A rather than at a zero digit.
            StringBuilder columnName = new StringBuilder();
            int dividend = 0;

            do
            {
                dividend = columnIndex % 26;
                columnName.Insert(0, Convert.ToChar(65 + dividend));
                columnIndex = columnIndex / 26 - 1;
            } while (columnIndex >= 0);

            return columnName.ToString();
        }

        /// <summary>
        /// Gets the column and row index based on cell reference
        /// </summary>
        /// <param name="cellReference">Cell Reference</param>
        /// <returns></returns>
        public static int[] GetIndexes(string cellReference)
        {
            return null;
        }

        public static void CalculateCumulativeBonuses(InputData result, params InputData[] Bonuses)
        {
            // Multiplies the bonus factors together period by period, starting from 1.0, so
            // factors of 1.1 and 1.05 give 1.155. With no bonuses, result receives the starting
            // list.
            TempValueList tempResuilt = new TempValueList(result.Forecast, 1.0M);

            foreach (InputData b in Bonuses)
            {
                tempResuilt.Multiply(b);
            }

            result.Copy(tempResuilt);
        }

        /// <summary>
        /// Converts a budget data list from its record's currency into the requested currency,
        /// rounds it, and copies it into that currency and budget slot. AdvertisingCosts under an
        /// Intangible, and AdministrationExpenses under DeferredExpenditure, in a Budgeted budget
        /// take the data list itself as the source, replacing any tempResult passed in.
        /// </summary>
        public static void CalculateBudgetResult(BudgetData data, Currency currency, Budget budget, Derivable tempResult = null)
        {
            if (tempResult == null)
            {
                // As the data lists themselves act as the data lists store, we want to make sure we are always refering to the data in its base currency.
                // so therefore we want to refer to the data entity list
                // If we don't do this when we get the currency - eg. in original amount currency, it is only the resutls lists that are returned which in this case will be zero.
                 tempResult = new TempValueList(data[data.Record.Currency, budget]);
            }

            if (data.NodeType == NodeType.AdvertisingCosts && data.ParentEntity.NodeType == NodeType.Intangible && budget.BudgetType == NodeType.Budgeted)
            {
                tempResult = new TempValueList(data);
            }

            if (data.NodeType == NodeType.AdministrationExpenses && data.ParentEntity.NodeType == NodeType.DeferredExpenditure && budget.BudgetType == NodeType.Budgeted)
            {
                tempResult = new TempValueList(data);
            }

            // Convert the data
            if (currency != data.Record.Currency)
            {
                // Conversion happens only when the currencies differ. The same-currency path still
                // rounds before copying.
                tempResult.Multiply(GetConverionRate(data.Record.Currency, currency));
            }

            tempResult.RoundValues();
            data[currency, budget].Copy(tempResult);
        }

        /// <summary>
        /// Copies the from-currency slot into the to-currency slot of the same budget, converted by
        /// GetConverionRate and rounded, starting at startIndex.
        /// </summary>
        public static void CalculateBudgetResultAndCopyToCurrency(BudgetData data, Currency fromCurrency, Currency toCurrency, Budget budget, int startIndex = 0)
        {
            Derivable tempResult = new TempValueList(data[fromCurrency, budget], startIndex);

            tempResult.Multiply(GetConverionRate(fromCurrency, toCurrency));
            tempResult.RoundValues();
            data[toCurrency, budget].Copy(tempResult, startIndex);
        }

        /// <summary>
        /// Calculates net wages from gross wages by deducting the pay in 
        /// advance totals in wages, makes sure result are rounded properly 
        /// net amounts in instances such as 15.005 we should round to 15.01
        /// Best example is for $10.05 at 15% this should be 15.005 not 15
        /// </summary>
        /// <param name="wages"> The net wage amount pay roll record entity</param>
        /// <param name="currency"> The currency</param>
        /// <param name="budget"> The budget</param>
        public static void CalculateNetWages(WagesRecord wages, Currency currency, Budget budget)
        {
            // When net wages are not driven by employee groups, the net and PAYE derivations are
            // recalculated first and gross becomes their sum. In actual periods, the entered gross
            // is then split again using the existing PAYE-to-net ratio. Net is rounded and PAYE
            // takes the difference, so the two add back to gross, and the private transfer is
            // zeroed. Net profit after transfer is recalculated last.
            int decimalPlaces = wages.Forecast.Settings.DecimalPlaces;

            Result netWagesResult = wages.NetWages[currency, budget];
            Result paye = wages.PAYE[currency, budget];
            Result gross = wages.GrossWages[currency, budget];

            // Don't calculate this if the Gross wage is the derivation
            if (!(wages.NetWages.Derivation is EmployeesGroups))
            {
                wages.NetWages.Derivation.Calculate(currency, budget);
                wages.PAYE.Derivation.Calculate(currency, budget);

                // Add them together so we only have to do one calcultion on this relatively complex equation
                gross.Sum(netWagesResult, paye);
            }


            // Calculate the period values
            // Closing period doesn't have any paye so it should just be equal to the gross
            for (int i = wages.Forecast.FirstDataPeriodIndex; i <= wages.Forecast.CurrentActualsIndex; i++)
            {
                decimal payAmountPercentage = 0;

                if (netWagesResult[i] != decimal.Zero)
                {
                    // The ratio is taken before net is overwritten. A net of 0 gives a ratio of 0,
                    // so net becomes the rounded gross.
                    payAmountPercentage = paye[i] / netWagesResult[i];
                }
                
                // Work out the NETWAGE (e.g. 5,000 / (1 + (1,000 / 5,000 )) = (5,000 / (1 + (0.2)) = 5,000 / (1.2) = 4,166.6666666666666666666666667) 
                // Allows the sum of this and paye to equal the entered amt
                netWagesResult[i] = Math.Round(gross[i] / (1 + payAmountPercentage), decimalPlaces); 

                // Work out the PAYE amount (5,000 - 4,166.6666666666666666666666667) = 833.333333333333333333333333
                wages.PAYE[currency, budget][i] = gross[i] - netWagesResult[i]; 

                // Always set private profile transfer to 0
                wages.Transfer[currency, budget][i] = decimal.Zero;
            }

            wages.CalculateNetProfitAfterTransfer(currency, budget);
        }


        /// <summary>
        /// Calculates gross wages from net wages by adding the pay in 
        /// advance totals in wages, makes sure result are rounded properly 
        /// result are properly rounded basicaly if the 
        /// net amount is in a place like 15.005 we should round to 15.01 this can be a 
        /// best example if we have 10.05 at 15% that should be 15.005 not 15
        /// </summary>
        /// <param name="wages"> The gross wage amount pay roll record entity</param>
        /// <param name="currency"> The currency</param>
        /// <param name="budget"> The budget</param>
        public static void CalculateGrossWages(IWages wages, Currency currency, Budget budget)
        {
            // When gross wages are not driven by employee groups, gross is recalculated and net is
            // derived from it; only then is PAYE recalculated. If PAYE is percentage-based, net is
            // gross divided by 1 plus the PAYE percentages. Otherwise net is gross less the PAYE
            // values stored before the recalculation. The actual periods are then split again as
            // in CalculateNetWages.
            int decimalPlaces = wages.Forecast.Settings.DecimalPlaces;

            Result netWagesResult = wages.NetWages[currency, budget];
            Result paye = wages.PAYE[currency, budget];
            Result gross = wages.GrossWages[currency, budget];

            // Don't calculate this if the Gross wage is the derivation
            if (!(wages.GrossWages.Derivation is EmployeesGroups))
            {
                // Calculate the pay in advance figure, sum the net wage and this then subtract by sum to get the net,
                // then do the paye calculation
                wages.GrossWages.Derivation.Calculate(currency, budget);

                    netWagesResult.Copy(gross);

                // Percentage-based PAYE lets net be backed out of gross directly: gross 1150 at
                // 15% gives 1000.
                if (wages.PAYE.Derivation is CalculateFromPercentage)
                {
                    netWagesResult.DivideOnePlus(((CalculateFromPercentage)wages.PAYE.Derivation).Percentages);
                }
                else
                {
                    netWagesResult.Subtract(paye);
                }

                wages.PAYE.Derivation.Calculate(currency, budget);
            }

            for (int i = wages.Forecast.FirstDataPeriodIndex; i <= wages.Forecast.CurrentActualsIndex; i++)
            {
                // Avoid a divide by zero error incase the paye is zero or -1
                decimal payAmountPercentage = 0;

                // With net 0 the ratio stays 0, so net takes the rounded gross and PAYE becomes
                // the rounding difference.
                if (netWagesResult[i] != decimal.Zero)
                {
                    payAmountPercentage = paye[i] / netWagesResult[i];
                }

                // Avoid a divide by zero error incase the paye is -1 as is user entered figures this is possible
                if (payAmountPercentage == -1)
                {
                    netWagesResult[i] = Math.Round(gross[i], decimalPlaces);
                }
                else
                {
                    // Work out the NETWAGE (e.g. 5,000 / (1 + (1,000 / 5,000 )) = (5,000 / (1 + (0.2)) = 5,000 / (1.2) = 4,166.6666666666666666666666667) 
                    // Allows the sum of this and paye to equal the entered amt
                    netWagesResult[i] = Math.Round(gross[i] / (1 + payAmountPercentage), decimalPlaces);
                }
                // Work out the PAYE amount (5,000 - 4,166.6666666666666666666666667) = 833.333333333333333333333333
                wages.PAYE[currency, budget][i] = gross[i] - netWagesResult[i];

                // Always set the private profit transfer 0 so we are at even level
                wages.Transfer[currency, budget][i] = decimal.Zero;
                
            }

            wages.CalculateNetProfitAfterTransfer(currency, budget);
        }

        /// <summary>
        /// Fills periods 0 to NumberOfPeriods − 1 with a day count of the selected kind: calendar
        /// days, calendar working days, working days, or otherwise DaysPerPeriod. Only the last
        /// case checks for a missing period, and it uses 30 for one.
        /// </summary>
        public static void PopulateDaysPerPeriod(Derivable result, NumberOfDays numberOfDays = default(NumberOfDays))
        {
            Forecast forecast = result.Forecast;

            switch ( numberOfDays)
            {
                case NumberOfDays.CalendarDays:
                    for (int i = 0; i < forecast.NumberOfPeriods; i++)
                    {
                        result[i] = forecast.Periods[i].CalendarDaysPerPeriod;
                    }
                    break;

                case NumberOfDays.CalendarWorkingDays:
                    for (int i = 0; i < forecast.NumberOfPeriods; i++)
                    {
                        result[i] = forecast.Periods[i].CalendarWorkingDaysPerPeriod;
                    }
                    break;

                case NumberOfDays.WorkingDays:
                    for (int i = 0; i < forecast.NumberOfPeriods; i++)
                    {
                        result[i] = forecast.Periods[i].WorkingDaysPerPeriod;
                    }
                    break;

                default:
                    for (int i = 0; i < forecast.NumberOfPeriods; i++)
                    {
                        if (forecast.Periods[i] != null)
                        {
                            result[i] = forecast.Periods[i].DaysPerPeriod;
                        }
                        else
                        {
                            result[i] = 30;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Turns monthly gross cash flow into daily amounts from the daily cash flow start date. A
        /// day that appears in the frequency dates receives the month's value split equally over
        /// that month's dates. With frequency 4, each date gets the full monthly value instead.
        /// Days not in the list get 0.
        /// </summary>
        public static void CalculateDailyCashFlow(ValueList dailyCashFlow, ValueList grossCashFlow, int dcFrequencyId, int? dayIndex, Dalrilia.Common.Display display = Dalrilia.Common.Display.None)
        {
            // The number of months from the forecast's start, across years. It selects which monthly
            // gross figure feeds the first day.
            int cfMonthIndex = (dailyCashFlow.Forecast.DailyCashFlowStartDate.Year - dailyCashFlow.Forecast.ForecastStartDate.Year) * 12
                + dailyCashFlow.Forecast.DailyCashFlowStartDate.Month - dailyCashFlow.Forecast.ForecastStartDate.Month;
            // A forecast starting in month 4 with daily cash flow starting in month 2 of the next
            // year gives 12 + 2 − 4 = 10, the eleventh monthly figure.
            decimal monthlyVal = getMonthValue(grossCashFlow, cfMonthIndex, display);
            List<DateTime> frequencyDates = getFrequencyDates(dailyCashFlow, grossCashFlow, dcFrequencyId, dayIndex);
            int monthlyDivider = getDivider(frequencyDates, dailyCashFlow.Forecast.ForecastStartDate, cfMonthIndex);
            int bound = DateTime.DaysInMonth(dailyCashFlow.Forecast.DailyCashFlowStartDate.Year, dailyCashFlow.Forecast.DailyCashFlowStartDate.Month);
            DateTime cmDate = dailyCashFlow.Forecast.DailyCashFlowStartDate;

            for (int d = 0; d < dailyCashFlow.Forecast.NumberOfPeriodsInDays; d++)
            {
                // bound starts at the number of days in the starting month and grows by each
                // following month's length. When the day counter reaches it, the next month's
                // value and divider are loaded.
                if (d == bound)
                {
                    cfMonthIndex++;
                    cmDate = cmDate.AddMonths(1);
                    bound += DateTime.DaysInMonth(cmDate.Year, cmDate.Month);
                    monthlyVal = getMonthValue(grossCashFlow, cfMonthIndex, display);
                    monthlyDivider = getDivider(frequencyDates, dailyCashFlow.Forecast.ForecastStartDate, cfMonthIndex);
                }

                if (dcFrequencyId == 4)
                {
                    if (frequencyDates.Contains(dailyCashFlow.Forecast.DailyCashFlowStartDate.AddDays(d)))
                        dailyCashFlow[d] = monthlyVal;
                    else
                        dailyCashFlow[d] = 0;
                }
                else
                {
                    // A month whose value is 1200 and which has four frequency dates pays 300 on
                    // each. A month with no dates pays nothing.
                    if (monthlyDivider != 0 && frequencyDates.Contains(dailyCashFlow.Forecast.DailyCashFlowStartDate.AddDays(d)))
                    {
                        dailyCashFlow[d] = monthlyVal / monthlyDivider;
                    }
                    else
                    {
                        dailyCashFlow[d] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// ReceiptsOnly keeps positive values and PaymentsOnly keeps negative ones, returning 0
        /// otherwise. Without either filter, an overdraft interest list is negated and anything
        /// else is returned as it is.
        /// </summary>
        private static decimal getMonthValue(ValueList grossCashFlow, int monthIndex, Dalrilia.Common.Display display)
        {
            
            if (display == Dalrilia.Common.Display.ReceiptsOnly)
            {
                if (grossCashFlow[monthIndex] > 0) return grossCashFlow[monthIndex];
                return 0;
            }
            if (display == Dalrilia.Common.Display.PaymentsOnly)
            {
                if (grossCashFlow[monthIndex] < 0) return grossCashFlow[monthIndex];
                return 0;
            }
            if (grossCashFlow is BankOverdraftInterest)
            {
                return grossCashFlow[monthIndex] * -1;
            }
            
            return grossCashFlow[monthIndex];
        }
        /// <summary>
        /// Lists the payment dates across the daily cash flow months, each moved off weekends by
        /// checkWeekendDate. The first date is dayIndex − 1 days after the start; day 1, null and 0
        /// all give the start itself. Frequency 1 then steps 7 days, 2 steps 14, 3 follows the
        /// half-month rule below, 4 steps a month, and any other value steps 7. Steps are taken
        /// from the unshifted date, so a weekend shift does not move later dates.
        /// </summary>
        public static List<DateTime> getFrequencyDates(ValueList dailyCashFlow, ValueList grossCashFlow, int frequencyId, int? dayIndex)
        {
            DateTime newDate = new DateTime();
            List<DateTime> frequencyDates = new List<DateTime>();
            DateTime fcCashFlow = dailyCashFlow.Forecast.DailyCashFlowStartDate;

            if (dayIndex == null) dayIndex = 0;

            // For frequency 3, dayIndex is capped at 15 before the day number is turned into an
            // offset.
            if (frequencyId == 3 && dayIndex >= 15)
                dayIndex = 15;

            if (dayIndex > 0)
                dayIndex = dayIndex - 1;

            newDate = fcCashFlow.AddDays((double)dayIndex);
            frequencyDates.Add(checkWeekendDate(newDate, dailyCashFlow.Forecast.Settings.WeekendPaymentDay));

            int amtdays = 0;


            switch (frequencyId)
            {
                case 1:
                    amtdays = 7;
                    break;
                case 2:
                    amtdays = 14;
                    break;
                case 3:
                    amtdays = 15;
                    break;
                default:
                    amtdays = 7;
                    break;
            }

            int dayssind = 0;
            while (newDate < fcCashFlow.AddMonths(dailyCashFlow.Forecast.NumberOfDailyCashFlowMonths))
            {
                if (frequencyId == 4)
                {
                    newDate = newDate.AddMonths(1);
                }
                else if (frequencyId == 3)
                {
                    // Frequency 3 takes the next date 15 days on while the month has fewer than
                    // two dates. If those 15 days would cross into a later month, it takes the
                    // month's last day instead. Once the month has two dates, the next date is the
                    // original day of the following month, counted from this month's end.
                    dayssind = DateTime.DaysInMonth(newDate.Year, newDate.Month);
                    DateTime monthsinddage = new DateTime(newDate.Year, newDate.Month, dayssind);
                    if (frequencyDates.Where(c => c.Month == newDate.Month).Count() < 2)
                    {
                        if (newDate.Month < newDate.AddDays(amtdays).Month)
                        {
                            if (newDate != monthsinddage && frequencyDates.Where(c => c.Month == newDate.Month).Count() < 2)
                            {
                                newDate = monthsinddage;
                            }
                            else
                            {
                                newDate = newDate.AddDays(amtdays);
                            }
                        }
                        else
                        {
                            newDate = newDate.AddDays(amtdays);
                        }
                    }
                    else
                    {
                        newDate = monthsinddage.AddDays(dayIndex.Value + 1);
                    }
                }
                else
                {
                    newDate = newDate.AddDays(amtdays);
                }

                if (newDate < fcCashFlow.AddMonths(dailyCashFlow.Forecast.NumberOfDailyCashFlowMonths))
                {
                    DateTime newDate1 = checkWeekendDate(newDate, dailyCashFlow.Forecast.Settings.WeekendPaymentDay);
                    if (frequencyId == 4)
                    {
                        // For frequency 4, a shifted date is added only if it falls in a different
                        // month from the last date kept.
                        if (frequencyDates[frequencyDates.Count - 1].Month != newDate1.Month)
                            frequencyDates.Add(newDate1);
                    }
                    else
                    {
                        frequencyDates.Add(newDate1);
                    }
                }
            }
            return frequencyDates;
        }

        /// <summary>
        /// Weekdays pass through unchanged. Saturday and Sunday are moved by getPaymentDayOffset
        /// according to the weekend payment setting.
        /// </summary>
        public static DateTime checkWeekendDate(DateTime date, WeekendPaymentDay paymentDay)
        {
            if (date.DayOfWeek == DayOfWeek.Saturday)
            {
                date = date.AddDays(getPaymentDayOffset(date, paymentDay));
                return date;
            }
            else if (date.DayOfWeek == DayOfWeek.Sunday)
            {
                date = date.AddDays(getPaymentDayOffset(date, paymentDay));
                return date;
            }
            return date;
        }

        /// <summary>
        /// With Nextbusinessday, Saturday moves on 2 days and Sunday 1 day, both to Monday.
        /// Otherwise weekends move back to Friday (−1 or −2). The 1st of the month moves forward to
        /// Monday instead, since the combined test is true for any day after the 1st.
        /// </summary>
        public static int getPaymentDayOffset(DateTime date, WeekendPaymentDay paymentDay)
        {
            if (date.DayOfWeek == DayOfWeek.Saturday)
            {
                if (paymentDay != WeekendPaymentDay.Nextbusinessday)
                {
                    if ((date.Day > 1) | (date.Day > 2))
                    {
                        return -1;
                    }
                }
                return 2;
            }
            else if (date.DayOfWeek == DayOfWeek.Sunday)
            {
                if (paymentDay != WeekendPaymentDay.Nextbusinessday)
                {
                    if ((date.Day > 1) | (date.Day > 2))
                    {
                        return -2;
                    }
                }
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Counts the frequency dates in the calendar month monthIndex months after startDate,
        /// comparing only the Month property. Four weekly dates in that month give 4.
        /// </summary>
        public static int getDivider(List<DateTime> frequencyDates, DateTime startDate, int monthIndex)
        {
            return frequencyDates.Where(c => (c.Month == startDate.AddMonths(monthIndex).Month)).Count();
        }
    }
}
