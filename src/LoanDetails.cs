/*
 * Holds a loan's settings (balance, annual rate, term in months, payment, interest type, payment
 * frequency and timing, plus optional deposit, bullet, balloon and holiday) and turns them into
 * per-period series on the parent Loan. Each setter follows the same order: an equality guard,
 * assigning the field, persisting it through DalriliaDb.Save with a property expression, and then,
 * only when not loading, deriving another figure and running Calculate(true). The four main
 * setters treat a zero among term, balance, rate and payment as unknown and solve it from the
 * others through CalculateTerm, CalculateLoanBalance, CalculateInterestRate or CalculatePayment.
 * Calculate then builds temporary value lists for drawdown, interest, interest due, cash out,
 * principal repaid and balance movements. It copies them, sign-adjusted, into the Loan and finally
 * recalculates the owning Record.
 */
using System;
using System.Linq;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Linq.Expressions;

namespace Dalrilia.Model
{
    /// <summary>
    /// A forecast entity whose parent must be a Loan. Setters write derived values straight into
    /// the backing fields rather than through other setters, so one change saves and recalculates
    /// once instead of cascading.
    /// </summary>
    public class LoanDetails : ForecastEntity, IDbTable_LoanDetails
    {
        /// <summary>
        /// Choices offered for interest type, frequency and timing. ZeroCouponBond is handled by
        /// the calculations but is not in InterestTypes.
        /// </summary>
        public static InterestType[] InterestTypes = new InterestType[] { InterestType.CompoundAndCapitalIn, InterestType.CompoundAndCapitalOut, InterestType.Simple };
        public static Frequency[] PaymentFrequencies = new Frequency[] { Frequency.Monthly, Frequency.Quarterly, Frequency.SemiAnnually, Frequency.Annually };
        public static PaymentTiming[] PaymentTimings = new PaymentTiming[] { PaymentTiming.BeginingOfPeriod, PaymentTiming.EndOfPeriod };

        /// <summary>
        /// Defaults to a new loan. For an existing loan, the drawdown getter reports -1, and
        /// deposit and bullet amounts read as 0.
        /// </summary>
        private bool _isNewLoan = true;
        private int _loanDrawdownPeriodIndex;
        private int _term;
        private decimal _loanBalance;
        private decimal _interestRate;
        private decimal _payment;
        private InterestType _interestType = InterestType.CompoundAndCapitalIn;
        private Frequency _paymentFrequency = Frequency.Monthly;
        private PaymentTiming _paymentTiming = PaymentTiming.EndOfPeriod;
        private bool _hasDepositPayment;
        private bool _hasBulletPayment;
        private bool _hasBalloonPayment;
        private bool _hasHolidayPeriod;
        private decimal _depositPayment;
        private decimal _bulletPayment;
        /// <summary>
        /// Nullable, but Calculate treats null as 0 months. The setter cannot store null, because a
        /// lifted comparison with null is false.
        /// </summary>
        private int? _monthsBulletDelay = 0;
        private decimal _balloonPayment;
        private int _monthsHoliday;
        /// <summary>
        /// True only while Calculate is recomputing the payment. The sales-tax branch of Calculate
        /// skips its own recomputation when it finds this already set.
        /// </summary>
        private bool _calPayment;

        public Loan Loan
        {
            // An explicit cast, so a parent that is not a Loan throws InvalidCastException.
            get { return (Loan)ParentEntity; }
        }

        public virtual Display Display
        {
            get { return Loan.LoanBalanceDisplay; }
        }

        /// <summary>
        /// Virtual so derived types can supply a different caption.
        /// </summary>
        public virtual string LoanBalanceLabel
        {
            get { return "Loan Balance"; }
        }

        public bool IsNewLoan
        {
            // Toggling this changes the drawdown index, deposit, bullet amounts, payment count and
            // first payment period, which is why the payment is recomputed below.
            get { return _isNewLoan; }
            set
            {
                // The guard keeps repeated assignments of the same value from saving and
                // recalculating again.
                if (_isNewLoan == value) return;
                _isNewLoan = value;

                // The value is saved even while loading; only derivation and recalculation are
                // skipped during a load.
                DalriliaDb.Save(() => IsNewLoan);

                // While IsLoading, properties can be restored in any order without one triggering
                // calculations on half-loaded state.
                if (IsLoading) return;

                _payment = CalculatePayment();
                Calculate(true);
            }
        }

        public virtual int LoanDrawdownPeriodIndex
        {
            // Existing loans report -1 whatever is stored, so their schedules are anchored before
            // the first period.
            get { return IsNewLoan ? _loanDrawdownPeriodIndex : -1; }
            set
            {
                if (_loanDrawdownPeriodIndex == value) return;
                _loanDrawdownPeriodIndex = value;

                DalriliaDb.Save(() => LoanDrawdownPeriodIndex);

                if (IsLoading) return;

                Calculate(true);
            }
        }

        public InterestType InterestType
        {
            get { return _interestType; }
            set
            {
                if (_interestType == value) return;
                _interestType = value;

                DalriliaDb.Save(() => InterestType);

                if (IsLoading) return;

                // Capital-out loans cannot carry a bullet, and zero-coupon loans carry neither
                // bullet nor balloon. The flags are cleared in the fields directly, while the
                // stored amounts are kept.
                switch (value)
                {
                    case InterestType.CompoundAndCapitalOut: _hasBulletPayment = false; DalriliaDb.Save(() => HasBulletPayment); break;
                    case InterestType.ZeroCouponBond: _hasBulletPayment = false; DalriliaDb.Save(() => HasBulletPayment); _hasBalloonPayment = false; DalriliaDb.Save(() => HasBalloonPayment); break;
                }

                _payment = CalculatePayment();
                DalriliaDb.Save(() => Payment);

                Calculate(true);
            }
        }

        public Frequency PaymentFrequency
        {
            get { return _paymentFrequency; }
            set
            {
                if (_paymentFrequency == value) return;
                _paymentFrequency = value;

                DalriliaDb.Save(() => PaymentFrequency);

                if (IsLoading) return;

                // Bullets require monthly payments, and the term is rounded up to whole payment
                // intervals. For example, a 13-month term switched to quarterly becomes
                // ceil(13/3)×3 = 15.
                if (NumberOfMonthsPerPayment > 1)
                {
                    _hasBulletPayment = false; DalriliaDb.Save(() => HasBulletPayment);
                    _term = (int)Math.Ceiling((double)Term / NumberOfMonthsPerPayment) * NumberOfMonthsPerPayment; DalriliaDb.Save(() => Term);
                }

                _payment = CalculatePayment();
                DalriliaDb.Save(() => Payment);

                Calculate(true);
            }
        }

        public PaymentTiming PaymentTiming
        {
            get { return _paymentTiming; }
            set
            {
                if (_paymentTiming == value) return;
                _paymentTiming = value;

                DalriliaDb.Save(() => PaymentTiming);

                if (IsLoading) return;

                _payment = CalculatePayment();
                DalriliaDb.Save(() => Payment);

                // Holidays are not allowed with begin-of-period timing. Clearing the flag after
                // CalculatePayment does not change the payment, because CanHaveHolidayPeriod
                // already excludes holidays for this timing.
                if (value == PaymentTiming.BeginingOfPeriod)
                {
                    _hasHolidayPeriod = false;
                    DalriliaDb.Save(() => HasHolidayPeriod);
                }

                Calculate(true);
            }
        }

        public int Term
        {
            get { return _term; }
            set
            {
                if (_term == value) return;

                // Keeps the term a whole number of payment intervals. For example, 10 months with
                // semi-annual payments (6 months each) becomes 12.
                if (NumberOfMonthsPerPayment > 1)
                {
                    _term = (int)Math.Ceiling((double)value / NumberOfMonthsPerPayment) * NumberOfMonthsPerPayment;
                }
                else
                {
                    _term = value;
                }

                DalriliaDb.Save(() => Term);

                if (IsLoading) return;

                // Tests the requested value, not the rounded term. A known balance drives a new
                // payment; otherwise a known payment drives a new balance. With balance, rate and
                // payment all zero there is nothing to solve, so Calculate is not run.
                if (value > 0)
                {
                    if (LoanBalance == 0 && InterestRate == 0 && Payment == 0) return;

                    if (LoanBalance != 0)
                    {
                        _payment = CalculatePayment();
                        DalriliaDb.Save(() => Payment);
                    }
                    else if (Payment != 0)
                    {
                        _loanBalance = CalculateLoanBalance();
                        DalriliaDb.Save(() => LoanBalance);
                    }

                    // The holiday must end before the term does. MonthsHoliday reads 0 when no
                    // holiday applies; otherwise, for example, a 12-month term with a 12-month
                    // holiday keeps 11 holiday months.
                    if (MonthsHoliday >= value)
                    {
                        _monthsHoliday = value - 1; DalriliaDb.Save(() => MonthsHoliday);
                    }
                }

                Calculate(true);
            }
        }

        public decimal LoanBalance
        {
            get { return _loanBalance; }
            set
            {
                if (_loanBalance == value) return;
                _loanBalance = value;

                DalriliaDb.Save(() => LoanBalance);

                if (IsLoading) return;

                // A zero balance only recalculates. Otherwise, with no term yet and a known
                // payment, the term is solved; with a term, the payment is solved.
                if (value != 0)
                {
                    if (Term == 0)
                    {
                        if (Payment != 0)
                        {
                            _term = CalculateTerm();
                            DalriliaDb.Save(() => Term);
                        }
                    }
                    else
                    {
                        _payment = CalculatePayment();
                        DalriliaDb.Save(() => Payment);
                    }
                }

                Calculate(true);
            }
        }

        public decimal InterestRate
        {
            get { return _interestRate; }
            set
            {
                if (_interestRate == value) return;
                _interestRate = value;

                DalriliaDb.Save(() => InterestRate);

                if (IsLoading) return;

                // Priority order: without a term, solve the term (needs balance and payment);
                // without a balance, solve the balance from the payment; with both, solve the
                // payment.
                if (Term == 0)
                {
                    if (LoanBalance != 0 && Payment != 0)
                    {
                        _term = CalculateTerm();
                        DalriliaDb.Save(() => Term);
                    }
                }
                else if (LoanBalance == 0)
                {
                    if (Payment != 0)
                    {
                        _loanBalance = CalculateLoanBalance();
                        DalriliaDb.Save(() => LoanBalance);
                    }
                }
                else
                {
                    _payment = CalculatePayment();
                    DalriliaDb.Save(() => Payment);
                }

                Calculate(true);
            }
        }

        public virtual decimal Payment
        {
            get { return _payment; }
            set
            {
                if (_payment == value) return;
                _payment = value;

                DalriliaDb.Save(() => Payment);

                if (IsLoading) return;

                // With a nonzero payment, the first unknown in the order term, balance, rate is
                // solved. When all are known, the balance, not the rate, is rederived from the new
                // payment.
                if (value != 0)
                {
                    if (Term == 0)
                    {
                        if (LoanBalance != 0)
                        {
                            _term = CalculateTerm();
                            DalriliaDb.Save(() => Term);
                        }
                    }
                    else if (LoanBalance == 0)
                    {
                        _loanBalance = CalculateLoanBalance();
                        DalriliaDb.Save(() => LoanBalance);
                    }
                    else if (InterestRate == 0)
                    {
                        _interestRate = CalculateInterestRate();
                        DalriliaDb.Save(() => InterestRate);
                    }
                    else
                    {
                        _loanBalance = CalculateLoanBalance();
                        DalriliaDb.Save(() => LoanBalance);
                    }
                }

                Calculate(true);
            }
        }

        public bool HasDepositPayment
        {
            get { return _hasDepositPayment; }
            set
            {
                if (_hasDepositPayment == value) return;
                _hasDepositPayment = value;

                DalriliaDb.Save(() => HasDepositPayment);

                // With no deposit amount, turning the flag on or off changes nothing in the
                // figures, so recalculation is skipped.
                if (IsLoading || _depositPayment == 0) return;

                _payment = CalculatePayment();
                DalriliaDb.Save(() => Payment);

                Calculate(true);
            }
        }

        public bool HasBulletPayment
        {
            get { return _hasBulletPayment; }
            set
            {
                if (_hasBulletPayment == value) return;
                _hasBulletPayment = value;

                DalriliaDb.Save(() => HasBulletPayment);

                if (IsLoading || _bulletPayment == 0) return;

                // Bullet and holiday exclude each other through CanHaveBulletPayment and
                // CanHaveHolidayPeriod. Turning the bullet off also zeroes its amount and delay.
                if (value)
                {
                    _hasHolidayPeriod = false;
                    DalriliaDb.Save(() => HasHolidayPeriod);
                }
                else
                {
                    _bulletPayment = 0; DalriliaDb.Save(() => BulletPayment);
                    _monthsBulletDelay = 0; DalriliaDb.Save(() => MonthsBulletDelay);
                }

                _payment = CalculatePayment();
                DalriliaDb.Save(() => Payment);

                Calculate(true);
            }
        }

        public bool HasBalloonPayment
        {
            get { return _hasBalloonPayment; }
            set
            {
                if (_hasBalloonPayment == value) return;
                _hasBalloonPayment = value;

                DalriliaDb.Save(() => HasBalloonPayment);

                if (IsLoading || _balloonPayment == 0) return;

                _payment = CalculatePayment();
                DalriliaDb.Save(() => Payment);

                Calculate(true);
            }
        }

        public bool HasHolidayPeriod
        {
            get { return _hasHolidayPeriod; }
            set
            {
                if (_hasHolidayPeriod == value) return;
                _hasHolidayPeriod = value;

                DalriliaDb.Save(() => HasHolidayPeriod);

                if (IsLoading || _monthsHoliday == 0) return;

                _payment = CalculatePayment();
                DalriliaDb.Save(() => Payment);

                Calculate(true);
            }
        }

        public decimal DepositPayment
        {
            // The stored amount survives, but reads as 0 unless a derived type allows deposits
            // (false here), the flag is set and the loan is new.
            get { return CanHaveDepositPayment && HasDepositPayment && IsNewLoan ? _depositPayment : 0; }
            set
            {
                if (_depositPayment == value) return;
                _depositPayment = value;

                DalriliaDb.Save(() => DepositPayment);

                if (IsLoading) return;

                _payment = CalculatePayment();
                DalriliaDb.Save(() => Payment);

                Calculate(true);
            }
        }

        public decimal BulletPayment
        {
            // Reads as 0 for existing loans, for non-monthly or non-compound-in loans, or while a
            // holiday is set.
            get { return CanHaveBulletPayment && HasBulletPayment && IsNewLoan ? _bulletPayment : 0; }
            set
            {
                if (_bulletPayment == value) return;
                _bulletPayment = value;

                DalriliaDb.Save(() => BulletPayment);

                if (IsLoading) return;

                _payment = CalculatePayment();
                DalriliaDb.Save(() => Payment);

                Calculate(true);
            }
        }

        public int? MonthsBulletDelay
        {
            get { return CanHaveBulletPayment && HasBulletPayment && IsNewLoan ? _monthsBulletDelay : 0; }
            set
            {
                if (_monthsBulletDelay == value) return;
                // Delays beyond the current term, or null, are rejected without saving or
                // recalculating.
                if (value <= _term) _monthsBulletDelay = value;
                else return;

                DalriliaDb.Save(() => MonthsBulletDelay);

                if (IsLoading) return;

                _payment = CalculatePayment();
                DalriliaDb.Save(() => Payment);

                Calculate(true);
            }
        }

        public decimal BalloonPayment
        {
            // Unlike deposit and bullet, a balloon applies to existing loans too; only zero-coupon
            // loans exclude it.
            get { return CanHaveBalloonPayment && HasBalloonPayment ? _balloonPayment : 0; }
            set
            {
                if (_balloonPayment == value) return;
                _balloonPayment = value;

                DalriliaDb.Save(() => BalloonPayment);

                if (IsLoading) return;

                _payment = CalculatePayment();
                DalriliaDb.Save(() => Payment);

                Calculate(true);
            }
        }

        public int MonthsHoliday
        {
            // Reads as 0 when the flag is off or when bullet or begin-of-period timing rules
            // holidays out.
            get { return CanHaveHolidayPeriod && HasHolidayPeriod ? _monthsHoliday : 0; }
            set
            {
                if (_monthsHoliday == value) return;
                _monthsHoliday = value;

                DalriliaDb.Save(() => MonthsHoliday);

                if (IsLoading) return;

                _payment = CalculatePayment();
                DalriliaDb.Save(() => Payment);

                Calculate(true);
            }
        }

        public int NumberOfPaymentsPerYear
        {
            get { return PaymentFrequency.FrequencyPerYear; }
        }

        public decimal InterestRatePerPeriod
        {
            // The annual percentage spread over the forecast's periods and still in percent, so
            // Calculate divides by 100.
            get { return InterestRate / Forecast.PeriodsPerYear; }
        }

        public virtual bool CanHaveDepositPayment
        {
            get { return false; }
        }

        public bool CanHaveBulletPayment
        {
            get { return IsNewLoan && InterestType == InterestType.CompoundAndCapitalIn && PaymentFrequency == Frequency.Monthly && !HasHolidayPeriod; }
        }

        public bool CanHaveBalloonPayment
        {
            get { return InterestType != InterestType.ZeroCouponBond; }
        }

        public bool CanHaveHolidayPeriod
        {
            get { return !HasBulletPayment && PaymentTiming != PaymentTiming.BeginingOfPeriod; }
        }

        public decimal LoanBalanceLessDeposit
        {
            get { return Term == 0 ? 0 : LoanBalance - DepositPayment; }
        }

        public decimal PeriodInterestRate
        {
            // The fraction per payment interval. For example, 6% with monthly payments gives
            // 6/100/12 = 0.005.
            get { return InterestRate / 100 / NumberOfPaymentsPerYear; }
        }

        public int NumberOfMonthsPerPayment
        {
            // Integer division. Monthly gives 1, quarterly 3, semi-annually 6, annually 12,
            // provided FrequencyPerYear divides 12.
            get { return 12 / NumberOfPaymentsPerYear; }
        }

        public int PaymentsHoliday
        {
            // Converts holiday months to whole skipped payments. For example, 7 months with
            // quarterly payments gives 7/3 = 2. A holiday reaching the term is capped at Term−1
            // months, so a 12-month monthly term with a 12-month holiday skips 11.
            get { return CanHaveHolidayPeriod && HasHolidayPeriod ? (MonthsHoliday >= Term && Term != 0 ? (Term - 1) / NumberOfMonthsPerPayment : MonthsHoliday / NumberOfMonthsPerPayment) : 0; }
        }

        public int FirstPaymentPeriodIndex
        {
            // Existing loans count from period 0: the first period for begin timing, or the end of
            // the first interval otherwise. New loans count from drawdown. Holiday months are
            // added last; for example, drawdown 3, quarterly in arrears and a 6-month holiday
            // gives 3+3+6 = 12.
            get
            {
                int index;

                if (!IsNewLoan)
                {
                    if (PaymentTiming == PaymentTiming.BeginingOfPeriod)
                    {
                        index = 0;
                    }
                    else
                    {
                        index = NumberOfMonthsPerPayment - 1;
                    }
                }
                else if (PaymentTiming == PaymentTiming.BeginingOfPeriod)
                {
                    index = LoanDrawdownPeriodIndex;
                }
                else if (PaymentTiming == PaymentTiming.EndOfPeriod)
                {
                    // A new monthly loan paid in arrears first pays one month after drawdown.
                    // Longer intervals pay one full interval after drawdown, at drawdown + n.
                    if (PaymentFrequency == Frequency.Monthly)
                    {
                        index = LoanDrawdownPeriodIndex + NumberOfMonthsPerPayment;
                    }
                    else
                    {
                        index = LoanDrawdownPeriodIndex + NumberOfMonthsPerPayment;
                    }
                }
                else
                {
                    index = LoanDrawdownPeriodIndex + NumberOfMonthsPerPayment;
                }

                // A zero-coupon payment may not fall in the drawdown period itself, so it moves
                // one period later.
                if (index == LoanDrawdownPeriodIndex && InterestType == InterestType.ZeroCouponBond)
                {
                    index++;
                }

                if (MonthsHoliday > 0) index += MonthsHoliday;

                return index;
            }
        }

        public int LastPaymentPeriodIndex
        {
            // Begin-of-period payments end one interval before the term ends. For example,
            // drawdown 0, term 12 and monthly gives 11 with begin timing and 12 in arrears.
            get { return PaymentTiming == PaymentTiming.BeginingOfPeriod ? LoanDrawdownPeriodIndex + Term - NumberOfMonthsPerPayment : LoanDrawdownPeriodIndex + Term; }
        }

        public int NumberOfPayments
        {
            // One payment per interval over the term, so 24 months quarterly gives 8. An existing
            // begin-of-period loan counts one fewer.
            get { return !IsNewLoan && PaymentTiming == PaymentTiming.BeginingOfPeriod ? Term / NumberOfMonthsPerPayment - 1 : Term / NumberOfMonthsPerPayment; }
        }

        /// <summary>
        /// Built either under a parent entity or from a Node; the parent must be a Loan for the
        /// properties above to work.
        /// </summary>
        public LoanDetails(ForecastEntity parent)
            : base(parent)
        {
        }

        public LoanDetails(Node node)
            : base(node)
        {
        }

        /// <summary>
        /// Present value of the payment stream. It returns 0 unless term, payment and rate are all
        /// positive, and for types without a case here, such as Simple. Compound-in uses the
        /// annuity formula P/r·(1−(1+r)^−n), multiplied by (1+r) when payments are in advance. For
        /// example, P=100, r=0.01, n=12 gives 10000×(1−0.88745) ≈ 1125.5, rounded to 1126.
        /// </summary>
        private decimal CalculateLoanBalance()
        {
            decimal loanBalance = 0;

            if (Term > 0 && Payment > 0 && InterestRate > 0)
            {
                decimal interestRate = PeriodInterestRate;
                int nbOfPayments = NumberOfPayments;
                bool isNewPaymentTimingBeginingOfPeriod = PaymentTiming == PaymentTiming.BeginingOfPeriod && IsNewLoan;

                switch (_interestType)
                {
                    case InterestType.CompoundAndCapitalIn:
                        {
                            if (isNewPaymentTimingBeginingOfPeriod)
                                loanBalance = Math.Round(Payment * (1 + interestRate) / (interestRate) * (1 - (decimal)Math.Pow(1 + (double)interestRate, -nbOfPayments)), 0, MidpointRounding.AwayFromZero);
                            else
                                loanBalance = Math.Round(Payment / interestRate * (1 - (decimal)Math.Pow(1 + (double)interestRate, -nbOfPayments)), 0, MidpointRounding.AwayFromZero);
                            break;
                        }
                    // Flat interest on the original balance: B = P·n/(1+r·n). For example, P=100,
                    // n=12, r=0.01 gives 1200/1.12 ≈ 1071. Payments in advance use r·(n−1), and a
                    // single payment equals the balance.
                    case InterestType.CompoundAndCapitalOut:
                        {
                            if (isNewPaymentTimingBeginingOfPeriod)
                            {
                                if (nbOfPayments == 1) loanBalance = Payment;
                                else
                                {
                                    decimal interestNetRate = interestRate * (nbOfPayments - 1);
                                    loanBalance = Math.Round(Payment * (nbOfPayments + interestNetRate) / (1 + interestNetRate), 0, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                                loanBalance = Math.Round(Payment * nbOfPayments / (1 + interestRate * nbOfPayments), 0, MidpointRounding.AwayFromZero);
                            break;
                        }
                    // Interest-only payments, with holiday interest added to the base: B = P/(r +
                    // r²·h). This result is not rounded.
                    case InterestType.ZeroCouponBond:
                        {
                            if (interestRate != 0)
                            {
                                loanBalance = Payment / (interestRate + interestRate * interestRate * PaymentsHoliday);
                            }
                            break;
                        }
                }
            }

            return loanBalance;
        }

        /// <summary>
        /// Solves the annual rate as a percentage with two decimals. It returns 0 without a term,
        /// or when neither balance nor payment is positive, and for types without a case here. The
        /// balance used is net of any deposit.
        /// </summary>
        private decimal CalculateInterestRate()
        {
            decimal interest = 0;

            if (Term > 0)
            {
                if (LoanBalance > 0 || Payment > 0)
                {
                    decimal loanBalance = LoanBalanceLessDeposit;
                    bool isNewPaymentTimingBeginingOfPeriod = PaymentTiming == PaymentTiming.BeginingOfPeriod && IsNewLoan;
                    int paymentsHoliday = PaymentsHoliday;
                    int nbOfPayments = NumberOfPayments;

                    switch (InterestType)
                    {
                        // Newton iteration on f(r) = (B/P)·r + (1+r)^−n − 1, whose derivative is
                        // B/P − n·(1+r)^−(n+1). It starts from the flat-rate guess (P·n−B)/(B·n)
                        // and stops once successive rates differ by at most 1e-6. For example,
                        // B=1126, P=100, n=12 starts at about 0.0055 and settles near 0.01.
                        case InterestType.CompoundAndCapitalIn:
                            {
                                decimal balance = Convert.ToDecimal(Convert.ToDouble(loanBalance));
                                double rate;
                                double nextRate = Convert.ToDouble((Payment * nbOfPayments - balance) / (balance * nbOfPayments));

                                do
                                {
                                    rate = nextRate;
                                    decimal paymentFactor = Payment * (isNewPaymentTimingBeginingOfPeriod ? 1 + (decimal)rate : 1);
                                    double ratio = Convert.ToDouble(balance / paymentFactor);
                                    double residual = ratio * rate + 1 / Math.Pow(1 + rate, nbOfPayments) - 1;
                                    double derivative = ratio - nbOfPayments / Math.Pow(1 + rate, nbOfPayments + 1);
                                    nextRate = rate - residual / derivative;
                                }
                                while (Math.Abs(nextRate - rate) > 1e-6);

                                interest = Convert.ToDecimal(nextRate);
                            }
                            break;
                        // Closed-form inversion of the flat-interest balance formula. For example,
                        // B=1071, P=100, n=12 gives (1200−1071)/(1071×12) ≈ 0.01.
                        case InterestType.CompoundAndCapitalOut:
                            if (isNewPaymentTimingBeginingOfPeriod)
                                interest = (nbOfPayments * Payment - loanBalance) / ((loanBalance - Payment) * (nbOfPayments - 1));
                            else
                                interest = (nbOfPayments * Payment - loanBalance) / (loanBalance * nbOfPayments);
                            break;
                        // Without a holiday, the rate is payment/balance. With one, a bisection
                        // narrows the bracket between P/B and P/(B+P·h) until B·(1+i·h)·i matches
                        // the payment to within 1e-9.
                        case InterestType.ZeroCouponBond:
                            if (paymentsHoliday == 0)
                            {
                                interest = Payment / loanBalance;
                            }
                            else
                            {
                                decimal interestMin = Payment / loanBalance;
                                decimal interestMax = Payment / (loanBalance + Payment * paymentsHoliday);

                                decimal interestA, interestB;
                                interestA = interestB = 0;

                                do
                                {
                                    interestA = (interestMin + interestMax) / 2;
                                    interestB = loanBalance * (1 + (interestA) * paymentsHoliday) * (interestA);
                                    if (interestB > Payment) interestMin = interestA; else interestMax = interestA;
                                }
                                while (interestMin - interestMax > 0.000000001m);
                                interest = interestA;
                            }
                            break;
                    }

                    // Converts the rate per payment interval to an annual percentage. For example,
                    // 0.01 monthly gives 12.00.
                    interest = Math.Round(interest * NumberOfPaymentsPerYear * 100, 2, MidpointRounding.AwayFromZero);
                }
            }

            return interest;
        }

        /// <summary>
        /// Payment per interval, or 0 unless term and balance are both positive. A nonzero
        /// initAmount replaces the balance net of deposit, which lets Calculate price a
        /// sales-tax-inclusive amount. Skipped holiday payments reduce the count of payments that
        /// repay the loan.
        /// </summary>
        private decimal CalculatePayment(decimal initAmount = 0)
        {
            decimal payment = 0;

            if (Term > 0 && LoanBalance > 0)
            {
                decimal interestRate = PeriodInterestRate;
                bool isNewPaymentTimingBeginingOfPeriod = PaymentTiming == PaymentTiming.BeginingOfPeriod && IsNewLoan;
                int nbOfPayments = NumberOfPayments;
                decimal temp = 0;
                decimal loanBalance = initAmount == 0 ? LoanBalanceLessDeposit : initAmount;
                int paymentsHoliday = PaymentsHoliday;
                decimal loanBalloonPayment = CanHaveBalloonPayment && HasBalloonPayment ? BalloonPayment : 0;
                decimal loanBulletPayment = CanHaveBulletPayment && HasBulletPayment ? BulletPayment : 0;

                if (CanHaveHolidayPeriod && HasHolidayPeriod)
                {
                    nbOfPayments -= paymentsHoliday;
                }

                switch (_interestType)
                {
                    // Interest only. A holiday adds capitalised interest to the base; for example,
                    // B=10000, r=0.01, h=2 gives (10000+200)×0.01 = 102 instead of 100.
                    case InterestType.ZeroCouponBond:
                        payment = loanBalance * interestRate;
                        if (paymentsHoliday != 0)
                        {
                            payment = (loanBalance + payment * paymentsHoliday) * interestRate;
                        }
                        break;
                    // Flat interest: (B − balloon + B·r·n)/n. For example, B=1200, r=0.01, n=12
                    // gives (1200+144)/12 = 112. Payments in advance without a balloon use
                    // B·(1+r(n−1))/(n+r(n−1)); with a balloon, the arrears figure is divided by
                    // 1+r instead.
                    case InterestType.CompoundAndCapitalOut:
                        {
                            if (isNewPaymentTimingBeginingOfPeriod && loanBalloonPayment == 0)
                            {
                                temp = interestRate * (nbOfPayments - 1);
                                payment = loanBalance * (temp + 1) / (nbOfPayments + temp);
                            }
                            else
                            {
                                payment = loanBalance - loanBalloonPayment + (loanBalance * interestRate * nbOfPayments);
                                payment /= nbOfPayments;
                            }

                            if (loanBalloonPayment != 0 && isNewPaymentTimingBeginingOfPeriod)
                                payment /= 1 + interestRate;
                            break;
                        }
                    case InterestType.CompoundAndCapitalIn:
                        // Unless the forecast settings pay interest during holidays, the holiday's
                        // simple interest is capitalised into the balance before the annuity is
                        // computed.
                        if (CanHaveHolidayPeriod && HasHolidayPeriod)
                        {
                            if (!Forecast.Settings.HolidayInterestPaymentsForCompoundInterest)
                                loanBalance += loanBalance * interestRate * paymentsHoliday;
                        }

                        if (interestRate != 0)/* Interest-based compound-in repayment */
                            payment = Convert.ToDecimal(Calculator.CalculatePayment(loanBalance, interestRate, nbOfPayments));
                        else
                            payment = loanBalance / nbOfPayments;

                        // With a balloon, only the balance less the balloon's present value is
                        // amortised: (B·(1+r)^n − balloon)·r/((1+r)^n − 1), or (B − balloon)/n at
                        // zero rate.
                        if (loanBalloonPayment != 0)
                        {
                            if (interestRate == 0)
                            {
                                payment = (loanBalance - loanBalloonPayment) / nbOfPayments;
                            }
                            else
                            {
                                temp = (decimal)Math.Pow(1 + (double)interestRate, nbOfPayments);
                                payment = ((loanBalance * temp - loanBalloonPayment) * interestRate) / (temp - 1);
                            }
                        }

                        if (isNewPaymentTimingBeginingOfPeriod)
                            payment /= 1 + interestRate;

                        // A bullet repays part of the capital separately, so the annuity on the
                        // bullet amount is subtracted. At zero rate, (P·n − bullet)/n; for
                        // example, P=100, n=12, bullet 240 gives 80.
                        if (HasBulletPayment && loanBulletPayment != 0)
                        {
                            if (interestRate != 0) /* Interest-based compound-in repayment for first payments (when a Bullet Payment is used) */
                                payment -= Convert.ToDecimal(Calculator.CalculatePayment(loanBulletPayment, interestRate, nbOfPayments)) / (isNewPaymentTimingBeginingOfPeriod ? 1 + interestRate : 1);

                            else /* Fixed-based compound-in repayment when interestRate = 0 for first payments (when a Bullet Payment is used) */
                                payment = (payment * nbOfPayments - loanBulletPayment) / nbOfPayments;
                        }
                        break;
                }
            }

            return payment;
        }

        /// <summary>
        /// Derives the term in months from the balance and payment, rounded to whole months. It
        /// returns 0 for zero-coupon or when the payment does not exceed the interest.
        /// </summary>
        private int CalculateTerm()
        {
            int term = 0;

            if (LoanBalance > 0 && Payment > 0)
            {
                decimal temp = 0;
                decimal temp2 = 0;
                decimal interestRate = PeriodInterestRate;
                // The term is still 0 here, where LoanBalanceLessDeposit gives 0, so the balance
                // less the deposit is taken directly.
                decimal loanBalance = LoanBalance - DepositPayment;
                bool isNewPaymentTimingBeginingOfPeriod = PaymentTiming == PaymentTiming.BeginingOfPeriod && IsNewLoan;

                switch (_interestType)
                {
                    case InterestType.ZeroCouponBond:
                        break;
                    // Inverts the flat-interest payment, so n = B/(P − B·r) payments, converted to
                    // months. For example, B=1200, r=0.01, P=112 gives 1200/100 = 12 payments.
                    // Payments in advance use the matching advance formula and need a nonzero
                    // divisor.
                    case InterestType.CompoundAndCapitalOut:
                        if (isNewPaymentTimingBeginingOfPeriod)
                        {
                            temp = loanBalance + interestRate * (Payment - loanBalance);
                            temp2 = Payment * (1 + interestRate) - interestRate * loanBalance;

                            if (temp2 != 0)
                                term = (int)Math.Round(temp / temp2 * NumberOfMonthsPerPayment, 0, MidpointRounding.AwayFromZero);
                        }
                        else if (Payment > loanBalance * interestRate)
                            term = (int)Math.Round(loanBalance / (Payment - loanBalance * interestRate) * NumberOfMonthsPerPayment, 0, MidpointRounding.AwayFromZero);
                        break;
                    case InterestType.CompoundAndCapitalIn:
                        {
                            // n = −log(1 − rB/P) / log(1 + r), converted to months. The log
                            // argument must stay positive, so the payment has to exceed the
                            // interest; otherwise the loan is never repaid and the term stays 0.
                            if (interestRate * loanBalance < Payment * (isNewPaymentTimingBeginingOfPeriod ? 1 + interestRate : 1))
                            {
                                temp = (decimal)-Math.Log10((double)(1 - interestRate * loanBalance / (Payment * (isNewPaymentTimingBeginingOfPeriod ? 1 + interestRate : 1))));
                                temp2 = (decimal)Math.Log10((double)(1 + interestRate));

                                if (temp2 != 0)
                                    term = (int)Math.Round(Convert.ToDecimal(temp / temp2 * NumberOfMonthsPerPayment), 0, MidpointRounding.AwayFromZero);
                            }
                            break;
                        }
                }
            }

            return term;
        }

        /// <summary>
        /// Rebuilds every schedule from scratch on each call. The drawdown is first clamped to the
        /// forecast's first data period through its setter. The payment field is then recomputed
        /// without saving. When calculateParent is true, the owning Record is recalculated at the
        /// end.
        /// </summary>
        public override void Calculate(bool calculateParent = true)
        {
            /*
             * Calculate
             * Loan Capital Out
             * Interest
             * CashOut
             */

            if (LoanDrawdownPeriodIndex < Forecast.FirstDataPeriodIndex)
                LoanDrawdownPeriodIndex = Forecast.FirstDataPeriodIndex;

            // All lists are indexed by forecast period: drawdown amount, accrued interest,
            // interest falling due, cash paid, principal repaid, and balance movements, which are
            // negative for the drawdown.
            var xLoanCapitalOut = new TempValueList(Forecast);
            var xInterest = new TempValueList(Forecast);
            var xInterestDue = new TempValueList(Forecast);
            var xCashOut = new TempValueList(Forecast);
            var xBulletPayment = new TempValueList(Forecast);
            var xLoanBalance = new TempValueList(Forecast);
            // The period in which the bullet falls: drawdown plus its delay in months.
            int iBulletDelay = LoanDrawdownPeriodIndex + (MonthsBulletDelay ?? 0), lastPayment;
            decimal capitalRemaining, principal, periodInterest;
            int period;
            decimal accruedInterest;
            int lastPeriod;
            // Null when the record is not a financed asset, which selects the plain drawdown
            // branch below.
            FinancedAssetRecord financedAsset = Record as FinancedAssetRecord;
            if (financedAsset != null && financedAsset.IsSalesTaxInLoan)
            {
                if (!_calPayment)
                {
                    // Sales tax is financed with the loan. For example, a net balance of 10000 at
                    // a tax rate of 0.2 for the drawdown period draws 12000, and the payment is
                    // repriced on that amount.
                    decimal amount = LoanBalanceLessDeposit + LoanBalanceLessDeposit * Record.SalesTaxRate[LoanDrawdownPeriodIndex];
                    xLoanCapitalOut[LoanDrawdownPeriodIndex] = amount;
                    xLoanBalance[LoanDrawdownPeriodIndex] = -amount;
                    _calPayment = true;
                    _payment = CalculatePayment(amount);
                    _calPayment = false;
                }
            }
            else
            {
                // Without financed tax, the drawdown is the balance net of deposit, and the
                // payment is repriced on it.
                xLoanCapitalOut[LoanDrawdownPeriodIndex] = LoanBalanceLessDeposit;
                xLoanBalance[LoanDrawdownPeriodIndex] = -LoanBalanceLessDeposit;
                _calPayment = true;
                _payment = CalculatePayment(LoanBalanceLessDeposit);
                _calPayment = false;
            }


            // Places a payment every NumberOfMonthsPerPayment periods from the first payment until
            // the last payment. The loop also stops one year past the forecast's periods,
            // whichever comes first; for example, quarterly from period 3 pays at 3, 6, 9 and so
            // on.
            for (lastPayment = FirstPaymentPeriodIndex; lastPayment < Forecast.NumberOfPeriods + Forecast.PeriodsPerYear; lastPayment = ++lastPayment)
            {
                if ((lastPayment - FirstPaymentPeriodIndex) % NumberOfMonthsPerPayment == 0) xCashOut[lastPayment] += Payment;

                if (lastPayment == LastPaymentPeriodIndex) break;
            }

            // The bullet is both cash paid and principal repaid in its own period.
            if (HasBulletPayment && BulletPayment >= 0)
            {
                xBulletPayment[iBulletDelay] += BulletPayment;
                xCashOut[iBulletDelay] += BulletPayment;
            }


            // BalloonPayment reads 0 when no balloon applies, so this adds nothing in that case.
            xCashOut[LastPaymentPeriodIndex] += BalloonPayment;
            xCashOut.RoundValues();
            // The capital still to be repaid starts as the drawdown, including any financed tax;
            // later steps reduce it to find a residue.
            capitalRemaining = -xLoanBalance[LoanDrawdownPeriodIndex];

            decimal loanBalance = financedAsset != null && financedAsset.IsSalesTaxInLoan ? capitalRemaining : LoanBalanceLessDeposit;
            decimal bulletLoanBalance = HasBulletPayment && MonthsBulletDelay == 0 ? BulletPayment : 0;
            // A bullet paid at drawdown never bears interest, so it is taken off the
            // interest-bearing principal.
            principal = loanBalance - bulletLoanBalance;

            // In advance, the first payment falls at drawdown before any interest accrues, so all
            // of it reduces principal.
            if (IsNewLoan && PaymentTiming == PaymentTiming.BeginingOfPeriod)
            {
                principal -= Payment;
            }

            if (MonthsHoliday > 0)
            {
                // Holiday interest is simple monthly interest on principal for every month of the
                // skipped payments and is capitalised once. Interest is then a flat charge on the enlarged principal for
                // every period before the first payment.
                decimal holidayInterest = principal * (InterestRatePerPeriod / 100);
                // For example, principal 10000 at 1% per period with 2 quarterly payments skipped
                // gives 100×2×3 = 600 added, so 10600 bears 106 per period.
                principal += holidayInterest * PaymentsHoliday * NumberOfMonthsPerPayment;
                periodInterest = principal * InterestRatePerPeriod / 100;
                for (period = LoanDrawdownPeriodIndex + 1; period < FirstPaymentPeriodIndex; period++)
                {
                    xInterest[period] = periodInterest;
                    if (InterestType == InterestType.CompoundAndCapitalOut)
                    {
                        xInterestDue[period] = periodInterest;
                        xCashOut[period] = periodInterest;
                    }
                }
            }

            // A zero-coupon loan repays all its capital with the last payment.
            if (InterestType == InterestType.ZeroCouponBond) xCashOut[LastPaymentPeriodIndex] += capitalRemaining;

            // Interest and repayments are only tracked up to the final payment or the end of the
            // extended horizon, whichever is earlier.
            lastPeriod = Math.Min(LastPaymentPeriodIndex, Forecast.NumberOfPeriods + Forecast.PeriodsPerYear - 1);

            if (InterestType == InterestType.CompoundAndCapitalIn)
            {
                // Amortising interest on the running principal. In payment periods, principal
                // falls by payment minus interest; for example, 1000 at 1% accrues 10, and a
                // payment of 100 leaves 910.
                for (period = LoanDrawdownPeriodIndex + 1; period <= lastPeriod; period++)
                {
                    xInterest[period] = principal * InterestRatePerPeriod / 100;
                    if (xCashOut[period] != 0)
                        principal -= xCashOut[period] - xInterest[period];
                }
                xInterest.RoundValues();
            }
            else
            {
                // Non-amortising types charge flat interest on the starting principal every
                // period.
                periodInterest = principal * InterestRatePerPeriod / 100;
                for (period = LoanDrawdownPeriodIndex + 1; period <= lastPeriod; period++) xInterest[period] = periodInterest;
                xInterest.RoundValues();
                if (InterestType == InterestType.CompoundAndCapitalOut)
                    for (period = LoanDrawdownPeriodIndex + 1; period <= lastPeriod; period++)
                    {
                        // Only periods on the payment interval counted from
                        // FirstPaymentPeriodIndex are set.
                        if ((period - FirstPaymentPeriodIndex) % NumberOfMonthsPerPayment == 0)
                        {
                            xInterestDue[period] = xInterest[period];
                            if (!HasHolidayPeriod) xCashOut[period] = Payment;
                        }
                    }
                else if (InterestType == InterestType.ZeroCouponBond)
                {
                    accruedInterest = 0;
                    // Each zero-coupon payment date before the last pays the interest accrued
                    // since the previous date. The last keeps the capital and balloon already
                    // placed there.
                    for (period = FirstPaymentPeriodIndex; period <= lastPeriod; period++)
                    {
                        accruedInterest += xInterest[period];
                        if ((period - FirstPaymentPeriodIndex) % NumberOfMonthsPerPayment == 0)
                        {
                            if (xCashOut[period] > 0 && period != LastPaymentPeriodIndex) xCashOut[period] = accruedInterest;
                            accruedInterest = 0;
                        }
                    }
                    xCashOut.RoundValues();
                }
            }

            // During a holiday, unpaid interest is capitalised into the balance and into the
            // capital still owed. For capital-out loans this is only done on payment-interval
            // periods, and only for the part not due.
            if (MonthsHoliday > 0)
                for (period = LoanDrawdownPeriodIndex + 1; period < FirstPaymentPeriodIndex; period++)
                {
                    if (InterestType == InterestType.CompoundAndCapitalOut)
                    {
                        if ((period - FirstPaymentPeriodIndex) % NumberOfMonthsPerPayment == 0)
                        {
                            xLoanBalance[period] = xInterest[period] - xInterestDue[period];
                            capitalRemaining += xLoanBalance[period];
                        }
                    }
                    else
                    {
                        xLoanBalance[period] = -xInterest[period];
                        capitalRemaining += xInterest[period];
                    }


                }

            periodInterest = 0;
            // With payments spaced more than a month apart, interest from the months before the
            // first payment is carried into the first payment's interest due.
            if (NumberOfMonthsPerPayment > 1)
                for (period = LoanDrawdownPeriodIndex + 1; period < FirstPaymentPeriodIndex; period++)
                    periodInterest += xInterest[period];
            // A bullet paid at drawdown in arrears reduces the balance and the capital owed
            // immediately.
            if (HasBulletPayment && MonthsBulletDelay == 0 && PaymentTiming == PaymentTiming.EndOfPeriod)
            {
                xLoanBalance[iBulletDelay] += xBulletPayment[iBulletDelay];
                capitalRemaining -= xBulletPayment[iBulletDelay];
            }

            // At each payment, the interest due is everything accrued since the previous payment,
            // and the rest of the cash repays principal; zero-coupon loans repay principal only at
            // the last payment. Bullet amounts already in the principal list for non-payment
            // periods reduce the balance too.
            for (period = FirstPaymentPeriodIndex; period <= lastPeriod; period++)
            {
                periodInterest += xInterest[period];
                if (xCashOut[period] != 0)
                {
                    xInterestDue[period] = periodInterest;
                    if (InterestType != InterestType.ZeroCouponBond || period == LastPaymentPeriodIndex) xBulletPayment[period] = xCashOut[period] - xInterestDue[period];
                    periodInterest = 0;
                }
                xLoanBalance[period] += xBulletPayment[period];
                capitalRemaining -= xBulletPayment[period];
            }

            // Rounding leaves a small residue of capital, which is pushed into the final principal
            // repayment and taken off that period's interest, leaving the cash unchanged. For
            // example, 3 left over makes principal +3 and interest −3.
            if (capitalRemaining != 0 && LastPaymentPeriodIndex <= lastPeriod)
            {
                int lastPaymentIndex = LastPaymentPeriodIndex;
                xLoanBalance[lastPaymentIndex] += capitalRemaining;
                xBulletPayment[lastPaymentIndex] += capitalRemaining;
                if (xInterest[lastPaymentIndex] != 0) xInterest[lastPaymentIndex] -= capitalRemaining;
                if (xInterestDue[lastPaymentIndex] != 0) xInterestDue[lastPaymentIndex] -= capitalRemaining;
            }

            // A loan taken or financed (balance-sheet display) has every series sign-flipped, so
            // the drawdown is received, payments are paid and the balance is held negative as a
            // liability. A loan made keeps the raw signs, where the lent balance is positive.
            int sign = Loan.LoanBalanceDisplay == Display.BalanceSheet ? -1 : 1;
            // Capital in carries the opposite sign of the other cash series, so the drawdown and
            // the repayments move in opposite directions.
            Loan.LoanCapitalIn.Copy(xLoanCapitalOut.Multiply(-sign));

            Loan.Interest.Copy(xInterest.Multiply(sign));

            Loan.InterestDue.Copy(xInterestDue.Multiply(sign));

            // Runs after Interest and InterestDue are copied, so those keep the holiday interest.
            // Only the interest balance below excludes the capitalised holiday interest that never
            // falls due.
            if (HasHolidayPeriod && MonthsHoliday > 0)
            {
                for (period = LoanDrawdownPeriodIndex; period < FirstPaymentPeriodIndex; period++)
                {
                    if (period <= LoanDrawdownPeriodIndex + MonthsHoliday)
                        if (xInterestDue[period] == 0)
                            xInterest[period] = 0;
                }
            }

            // Only a CalculatedLoanMadeRecord applies the display sign to the interest balance;
            // other loans get accrued minus due unsigned.
            if (Loan is CalculatedLoanMadeRecord)
            {
                Loan.InterestBalance.Copy(xInterest.Multiply(sign).Subtract(xInterestDue.Multiply(sign)));
            }
            else
            {
                Loan.InterestBalance.Copy(xInterest.Subtract(xInterestDue));
            }


            // LoanCapitalOut receives the principal repaid each period, including bullets, the
            // balloon's capital and the final residue.
            Loan.LoanCapitalOut.Copy(xBulletPayment.Multiply(sign));

            Loan.LoanCashOut.Copy(xCashOut.Multiply(sign));

            // New loans open at zero, because the drawdown appears as a balance movement; existing
            // loans open with their balance net of deposit.
            Loan.LoanBalance.Opening = IsNewLoan ? 0 : sign * LoanBalanceLessDeposit;

            Loan.LoanBalance.Copy(xLoanBalance.Multiply(-sign));


            // Every setter passes true, so each change to these settings also recalculates the
            // owning Record.
            if (calculateParent) Record.Calculate(true);
        }
    }
}
