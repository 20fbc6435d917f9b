/*
 * Budget data that is derived rather than entered. It is marked as a balance and not a
 * consolidation, and its actuals mode is Duplicate. Both constructors pass straight through to
 * DerivedBudgetData, so no calculation is overridden here.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// Budget data class implementing Bank Balance.
    /// </summary>
    public class BankBalance : DerivedBudgetData
    {
        #region Properties

        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Duplicate; }
        }

        public override bool IsConsolidation
        {
            get { return false; }
        }

        public override bool IsBalance
        {
            get { return true; }
        }

        #endregion

        #region Constructors

        public BankBalance( ForecastEntity parent ) : base( parent ) { }

        public BankBalance( Node node ) : base( node ) { }

        #endregion
    }
}
