/*
 * As-of input data over the total employee count, with the child SalesPerEmployee series returned
 * as its Multiplier.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class FromEmployees : AsOfInputData<TotalEmployeeCount>
	{
		public override InputData Multiplier { get { return this.GetChild<SalesPerEmployee>(); } }

		public FromEmployees(ForecastEntity parent)
			: base(parent)
		{

		}

		public FromEmployees(Node node)
			: base(node)
		{

		}
	}
}
