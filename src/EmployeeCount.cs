using Dalrilia.Common;

namespace Dalrilia.Model
{
	/// <summary>
	/// Head count is calculated rather than entered, and is always shown as whole numbers.
	/// </summary>
	public class EmployeeCount : InputData
	{
		public override InputDataBase InputDataBase
		{
			get { return InputDataBase.Automatic; }
		}

		public override InputDataUnit InputDataUnit
		{
			get { return InputDataUnit.Unspecified; }
		}

		public override bool AllowValueEntry { get { return false; } }

		/// <summary>
		/// Does not allow decimal places of input data expressed in whole numbers.
		/// </summary>
		public override int DecimalPlaces
		{
			get
			{
				return 0;
			}
		}

		public EmployeeCount(ForecastEntity parent)
			: base(parent)
		{

		}

		public EmployeeCount(Node node)
			: base(node)
		{

		}
    }
}
