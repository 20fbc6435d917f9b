/*
 * Formula operand that holds a constant number.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class FormulaDecimalOperand : FormulaOperand
    {		
		public override decimal DecimalValue 
		{ 
			get => base.DecimalValue; 
			// Values must be a TempValueList. Its default is set to the new constant before the
			// persisted value is stored.
			set 
			{
				((TempValueList)Values).DefaultValue = value;
				base.DecimalValue = value;
			}
		}
		
        public FormulaDecimalOperand(ForecastEntity parent) : base(parent)
        {
        }
        public FormulaDecimalOperand(Node node) : base(node)
        {
        }
    }
}
