namespace Dalrilia.Model
{
	/// <summary>
	/// Class that represents the collection of WhatIfBudget records.
	/// </summary>
	public class WhatIfBudgetCollection : EntityCollection<WhatIfBudget>
	{
		public WhatIfBudgetCollection(ForecastEntity parent) : base(parent)
		{
		}
		public WhatIfBudgetCollection(Node node) : base(node)
		{
		}
		/// <summary>
		/// Each new collection creates one what-if budget; passing this registers it as the child.
		/// </summary>
		protected override void Init()
		{
			base.Init();
			new WhatIfBudget(this);
		}
	}
}
