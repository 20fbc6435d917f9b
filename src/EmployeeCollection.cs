/*
 * Collection of Employee entities whose Init runs the base setup, then constructs one Employee
 * with this collection as its parent.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class EmployeeCollection : EntityCollection<Employee>
	{
		public EmployeeCollection(ForecastEntity parent)
			: base(parent)
		{

		}

		public EmployeeCollection(Node node)
			: base(node)
		{

		}

		protected override void Init()
		{
			base.Init();
			new Employee(this);
		}
	}
}
