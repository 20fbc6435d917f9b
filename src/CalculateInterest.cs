/*
 * Derivation that computes simple interest on another budget line through
 * Calculator.SimpleInterest. Calculate passes this budget data and the record's Interestable line,
 * both for the same currency and budget, along with the FixedInterestRate input. The rate entry
 * option is exposed through DerivationOptions, while Inputs yields nothing.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// The class that calculates the interest on a balance.
    /// </summary>
    public class CalculateInterest : Derivation
    {
        #region Properties

        public override IEnumerable<Option> DerivationOptions
        {
            get { return new Option[] { InterestRateEntry }; }
        }

        /// <summary>
        /// The record must implement Interestable; any other record makes this cast throw.
        /// </summary>
        public BudgetData Interestable
        {
            get { return ((Interestable)Record).Interestable; }
        }

        #region Options

        public InterestRateEntry InterestRateEntry
        {
            get { return GetChild<InterestRateEntry>(); }
        }

        #endregion

        #region Inputs

        public InputData InterestRate
        {
            get { return GetChild<FixedInterestRate>(); }
        }

        #endregion

        #endregion

        #region Constructors

        public CalculateInterest( ForecastEntity parent ) : base( parent ) { }

        public CalculateInterest( Node node ) : base( node ) { }

        #endregion

        #region Methods

        public override void Calculate(Currency currency, Budget budget)
        {
            Calculator.SimpleInterest( base.BudgetData[currency, budget], Interestable[currency, budget], InterestRate );
        }

        #endregion

        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
        }
    }
}
