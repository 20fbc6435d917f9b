/*
 * Read-only bonus series: each period's value is the product of that period's bonus in every
 * ancestor that implements IBonus.
 */
using System;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class CumulativeBonuses : Bonuses
	{
		public override decimal this[int index]
		{
			get
			{
				decimal value = Decimal.One;

				ForecastEntity checkEntity = ParentEntity;
				// Walks parents up to the root. With no IBonus ancestor the result stays 1;
				// ancestors with 1.1 and 1.2 give 1.32.
				while (checkEntity != null)
				{
					if (checkEntity is IBonus)
						value *= ((IBonus)checkEntity).Bonuses[index];
					checkEntity = checkEntity.ParentEntity;
				}

				return value;
			}
			set
			{
				//do nothing
			}
		}

		public override bool AllowValueEntry { get { return false; } }

		public CumulativeBonuses(ForecastEntity parent)
			: base(parent)
		{

		}

		public CumulativeBonuses(Node node)
			: base(node)
		{

		}
	}
}
