/*
 * Supplies the DueEveryPeriod numbers for the partial due-profile classes: 6, 4, 3, 2 and 1, from
 * six-monthly down to monthly. DueProfile.Calculate passes this number to Calculator.DueProfile;
 * AnnuallyTo defines its own 12.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public partial class SixMonthlyTo
	{
        public override decimal DueEveryPeriod
        {
            get { return 6; }
        }
	}

    public partial class FourMonthlyTo
    {
        public override decimal DueEveryPeriod
        {
            get { return 4; }
        }
    }

    public partial class QuarterlyTo
    {
        public override decimal DueEveryPeriod
        {
            get { return 3; }
        }
    }

    public partial class TwoMonthlyTo
    {
        public override decimal DueEveryPeriod
        {
            get { return 2; }
        }
    }

    public partial class Monthly
    {
        public override decimal DueEveryPeriod
        {
            get { return 1; }
        }
    }
}
