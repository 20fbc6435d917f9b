using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	/// <summary>
	/// Summary description for ViewOnlyDerivation.
	/// </summary>
	public class ViewOnly : Derivation
	{
        #region Constructors

        public ViewOnly( ForecastEntity parent ) : base( parent ) { }

        public ViewOnly( Node node ) : base( node ) { }

        #endregion

        #region Methods

        /// <summary>
        /// Deliberately does nothing, so recalculating the parent leaves the stored values
        /// untouched.
        /// </summary>
        public override void Calculate(Currency currency, Budget budget)
		{
			// view only calculations are stored independently, they don't need the parent to recalculate
		}

	    /// <summary>
	    /// Has no inputs, so nothing upstream triggers this derivation.
	    /// </summary>
	    public override IEnumerable<ValueList> Inputs
	    {
	        get { yield break; }
	    }

	    #endregion
	}
}
