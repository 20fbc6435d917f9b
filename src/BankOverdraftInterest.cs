/*
 * Budget data for overdraft interest, restricted to the CalculateOverdraftInterest derivation. It
 * is shown as specified, has Duplicate actuals and is not a consolidation. Actuals typed into the
 * dialog are stored as positive amounts.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// Budget data class implementing Overdraft Interest
    /// </summary>
    public class BankOverdraftInterest : BudgetData
    {
	    #region Constructors

		public BankOverdraftInterest ( ForecastEntity parent ) : base( parent ) {}

		public BankOverdraftInterest ( Node node ) : base( node ) {}

		#endregion
        #region Properties

        public CalculateOverdraftInterest CalculateOverdraftInterest
        {
            get { return (CalculateOverdraftInterest)Derivation; }
        }

        #endregion

        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Duplicate; }
        }

        public override Display Display
        {
            get { return Display.AsSpecified; }
        }

        public override bool IsConsolidation
        {
            get { return false; }
        }

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get { yield return NodeType.CalculateOverdraftInterest; }
        }

        /// <summary>
        /// A negative entry has its sign flipped before the base stores it, so -250 becomes 250.
        /// Zero and positive values pass through unchanged, and so does the calculate flag.
        /// </summary>
        public override void SetActualFromDialog(Currency currency, int index, decimal value, bool calculate = false)
        {
            if ( value < 0 )
            {
                value *= -1;
            }
            base.SetActualFromDialog( currency, index, value, calculate );
        }

    }
}
