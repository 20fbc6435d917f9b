/*
 * Base for every part of a formula, owned by a FormulaDetails parent. It persists a decimal value
 * whenever it changes and exposes a Derivable of values, which defaults to a temporary value list
 * for the forecast. Subclasses replace Values to read referenced data or sub-results.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public abstract class FormulaOperand : ForecastEntity, IDbTable_FormulaOperand
    {
        private decimal _decimalValue = 0;
		/// <summary>
		/// Backing store for Values, shared with subclasses that cache a different source.
		/// </summary>
		protected Derivable _values;

        public int? FormulaDetailsNodeId => FormulaDetails.NodeId;
        public virtual decimal DecimalValue
        {
            get => _decimalValue;
            set
            {
                if (_decimalValue == value) return;
                _decimalValue = value;
                DalriliaDb.Save(() => DecimalValue);
            }
        }
        public NodeType OperatorType => NodeType;
        public FormulaDetails FormulaDetails => (FormulaDetails)ParentEntity;
        public FormulaData FormulaData => FormulaDetails.FormulaData;
        public virtual Derivable Values
        {
            get
            {
                // Created on the first read and kept, so later reads and operator calculations use
                // the same instance.
                if (_values == null)
                    _values = new TempValueList(Forecast);
                return _values;
            }
        }

        public FormulaOperand(ForecastEntity parent) : base(parent)
        {
        }
        public FormulaOperand(Node node) : base(node)
        {
        }
    }
}
