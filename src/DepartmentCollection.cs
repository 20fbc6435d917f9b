/*
 * A collection of Department items whose Init, after the base Init, constructs one Department with
 * this collection as its parent and keeps no reference to it.
 */
using System;

namespace Dalrilia.Model
{
    [Serializable]
    public class DepartmentCollection : ClonableCollection<Department>
    {
        public DepartmentCollection(ForecastEntity parent) : base(parent) { }
        public DepartmentCollection(Node node) : base(node) { }

        protected override void Init()
        {
            base.Init();
            new Department(this);
        }
    }
}
