/*
 * Budget data for credit interest. Its only allowed derivation is CalculateCreditInterest, its
 * actuals mode is Duplicate and it is not a consolidation.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// Budget data class implementing Credit Interest
    /// </summary>
    public class BankCreditInterest : BudgetData
    {
	    #region Constructors

		public BankCreditInterest ( ForecastEntity parent ) : base( parent ) {}

		public BankCreditInterest ( Node node ) : base( node ) {}

		#endregion
        #region Properties
        /// <summary>
        /// Typed view of Derivation. The cast throws InvalidCastException if a derivation of
        /// another type is attached; ValidDerivationTypes lists only CalculateCreditInterest.
        /// </summary>
        public CalculateCreditInterest CalculateCreditInterest
        {
            get { return (CalculateCreditInterest)Derivation; }
        }

        public override ActualsMode ActualsMode
        {
            get { return ActualsMode.Duplicate; }
        }

        public override bool IsConsolidation
        {
            get { return false; }
        }

        public override IEnumerable<NodeType> ValidDerivationTypes
        {
            get { yield return NodeType.CalculateCreditInterest; }
        }
        #endregion
	 }
}
