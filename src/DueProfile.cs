/*
 * Base for derivations that profile budget data through Calculator.DueProfile. Calculate reads the
 * selected due profile option and passes it to the calculator with the budget data, the Dueable
 * record's invoice and balance lines, the subclass's DueEveryPeriod and several record-type flags.
 * For what-if budgets it then hands the current budget's values to Product with a multiplier of
 * one. Subclasses differ only in the DueEveryPeriod number they return.
 */
using System;
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// Parent class for the derivations of profiled budget data.
    /// </summary>
    public abstract class DueProfile : Derivation
    {
        #region Properties

        public override IEnumerable<Option> DerivationOptions
        {
            get { return new Option[]{ DueProfileOption }; }
        }

        #region Options

        public DueProfileOption DueProfileOption
        {
            get { return GetChild<DueProfileOption>(); }
        }

        #endregion
        #region Inputs

        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent"></param>
        public DueProfile( ForecastEntity parent ) : base( parent ) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="node"></param>
        public DueProfile( Node node ) : base( node ) { }
        #endregion

        public abstract decimal DueEveryPeriod { get;}

        public override void Calculate(Currency currency, Budget budget)
        {
            int optionIndex = 0;
            // For forecast-cycle budgets, a failure reading SelectedIndex falls back to the first
            // option, index 0. For other budgets the exception propagates to the caller.
            if (budget.BudgetType == NodeType.ForecastCycle)
            {
                try
                {
                    optionIndex = DueProfileOption.SelectedIndex;
                }
                catch (Exception)
                {
                    optionIndex = 0;
                }
            }
            else
            {
                optionIndex = DueProfileOption.SelectedIndex;
            }
            
            // BudgetData must implement Dueable. The three flags are: the record is an
            // AccruedPrepaidPnLRecord set to prepayment; the record is a sales tax or PAYE record;
            // the record is a PAYE record. A PAYE record therefore sets both of the last two
            // flags.
            Calculator.DueProfile(budget, BudgetData[currency, budget], ((Dueable)BudgetData).Invoice[currency, budget], ((Dueable)BudgetData).Balance[currency, budget],
                DueEveryPeriod, optionIndex, ( Record is AccruedPrepaidPnLRecord ) ? ((AccruedPrepaidPnLRecord)Record).IsPrepayment : false, Record is SalesTaxRecord || Record is PAYERecord, Record is PAYERecord);
            
            if (budget.IsWhatIfable)
            {
                BudgetData[currency, budget].Product(Decimal.One, BudgetData[currency, Forecast.CurrentBudget]);
            }
        }

        /// <summary>
        /// Node types of the six concrete due profiles, from monthly to annual.
        /// </summary>
        public static readonly Dalrilia.Common.NodeType[] ValidTypes = new Dalrilia.Common.NodeType[]{
            Dalrilia.Common.NodeType.Monthly,
            Dalrilia.Common.NodeType.TwoMonthlyTo,
            Dalrilia.Common.NodeType.QuarterlyTo,
            Dalrilia.Common.NodeType.FourMonthlyTo,
            Dalrilia.Common.NodeType.SixMonthlyTo,
            Dalrilia.Common.NodeType.AnnuallyTo
        };
	}

    public class AnnuallyTo : DueProfile
    {
        public AnnuallyTo( ForecastEntity parent ) : base( parent ) { }

        public AnnuallyTo( Node node ) : base( node ) { }

        public override decimal DueEveryPeriod
        {
            get { return 12; }
        }
    }
}
