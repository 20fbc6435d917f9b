/*
 * Base for persisted options that hold one nullable decimal. Assigning a different StoredValue
 * saves it and, unless the entity is loading, recalculates. Assigning an equal value does nothing,
 * so repeated sets cause no extra saves or calculations.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System;
using System.Linq.Expressions;

namespace Dalrilia.Model
{
    public abstract class Option : ForecastEntity, IDbTable_Option
    {


        #region IDbTable_Option

        private Decimal? _storedValue;
        public virtual Decimal? StoredValue 
        {
            get
            {
                return _storedValue;
            }
            set
            {
                if (_storedValue == value)
                    return;
                _storedValue = value;
                DalriliaDb.Save(() => StoredValue);
                if (!IsLoading)
                    Calculate(true);
            }
        }

        #endregion

        public NodeType OptionType { get { return NodeType; } }

        public Option(ForecastEntity parent) : base(parent) { }
        public Option(Node node) : base(node) { }
    }
}
