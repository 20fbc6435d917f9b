/*
 * Derivation whose Calculate is empty and whose Inputs yields nothing. This derivation therefore
 * neither reads inputs nor writes the budget data's values.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// Data derivation class implementing Derived
    /// </summary>
    public class Derived : Derivation
    {
        #region Constructors

        public Derived( ForecastEntity parent ) : base( parent ) { }

        public Derived( Node node ) : base( node ) { }

        #endregion

        public override void Calculate(Currency currency, Budget budget)
        {
        }

        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
        }
    }
}
