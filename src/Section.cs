/*
 * Holds a forecast section's allowed record types and its optional department link.
 * DefaultRecordType returns the first listed type that the entity factory can build. Each
 * department setter writes a changed value to the database at once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public abstract class Section : ForecastEntity,
									IDbTable_Section,
									IDbForecastNodeId
	{
		#region "Fields"

		private int? _departmentNodeId;
		private bool _showDepartmentPercentage;

		#endregion

		#region "Access Methods"

		public abstract IEnumerable<NodeType> ValidRecordTypes { get; }

		public virtual NodeType DefaultRecordType
		{
			get
			{
			    //find the first type that creates a entity node and return it
				foreach (var type in ValidRecordTypes)
				{
					if (EntityFactory.GetType(type) != null)
						return type;
				}
			    // If no listed type has a factory entry, this falls back to the first listed type,
			    // or the enum default when the list is empty.
			    return ValidRecordTypes.FirstOrDefault();
			}			
		}

	    public Department Department
		{
			get
			{
				if (!_departmentNodeId.HasValue)
					return null;
				// Resolves the stored node id on each read and yields null when that node's entity
				// is not a Department.
				return Node.GetNode(_departmentNodeId).Entity as Department;
			}
		}

		public int? DepartmentNodeId
		{
			get { return _departmentNodeId; }
			set
			{
				//value could be null to set it to no department
				if (_departmentNodeId == value)
					return;
				_departmentNodeId = value;
				DalriliaDb.Save(() => DepartmentNodeId, false);
			}
		}

		public bool ShowDepartmentPercentage
		{
			get { return _showDepartmentPercentage; }
			set
			{
				if (_showDepartmentPercentage == value)
					return;
				_showDepartmentPercentage = value;
				DalriliaDb.Save(() => ShowDepartmentPercentage, false);
			}
		}

		#endregion

		#region "Creators"

		public Section(ForecastEntity parent) : base(parent) { }

		public Section(Node node) : base(node) { }

		#endregion

		#region "Public Instance Methods"

		public void AddNewDepartment(int? departmentNodeID, bool showDepartmentPercentage)
		{
			// Each setter saves on its own, so this makes up to two writes, percentage flag first.
			ShowDepartmentPercentage = showDepartmentPercentage;
			DepartmentNodeId = departmentNodeID;
		}

		#endregion

	}
}
