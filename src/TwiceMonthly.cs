/*
 * Due profile whose DueEveryPeriod is fixed at 0.5; otherwise it adds only the two base
 * constructors.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class TwiceMonthly : DueProfile
	{

		public override decimal DueEveryPeriod
		{
			get
			{
				return 0.5m;
			}
		}

        public TwiceMonthly(ForecastEntity parent)
            : base(parent)
        {

        }

        public TwiceMonthly(Node node)
            :base(node)
        { 
        
        }
	}
}
