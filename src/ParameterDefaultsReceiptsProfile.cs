/*
 * Receipts profile that, when created, sets its pattern to twelve slots, with 1 in the fifth slot
 * and zero in all others.
 */
using System;
using Dalrilia.Common;


namespace Dalrilia.Model
{
	public class ParameterDefaultsReceiptsProfile : PaymentProfile
	{ 
		public ParameterDefaultsReceiptsProfile(ForecastEntity parent)
			: base(parent)
		{ 

		}

		public ParameterDefaultsReceiptsProfile(Node node)
			: base(node)
		{ 

		}

		protected override void EntityCreated()
		{
			this.Pattern = new decimal[] { 0, 0, 0, 0, Decimal.One, 0, 0, 0, 0, 0, 0, 0};
		}
		
	}
}
