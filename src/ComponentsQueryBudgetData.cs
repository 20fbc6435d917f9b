/*
 * Builds stock-made totals by pointing the query machinery at the parent's stock components: the
 * abstract base turns the parent into the list of component node ids, and each concrete class
 * names the single component NodeType to total. The three subclasses differ only in that NodeType
 * (tax-paid costs, tax-invoiced costs, add-to-stock amounts).
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	/// <summary>
	/// Sums one budget type over every stock component of the parent; the parent must implement
	/// IHaveStockCompoments, or the cast fails.
	/// </summary>
	public abstract class ComponentsQueryBudgetData : QueryBudgetData
	{
		/// <summary>
		/// Openings are not summed, so only the period values are combined.
		/// </summary>
		public override System.Boolean SumOpening => false;

		/// <summary>
		/// Because the getter is an iterator, the cast and the read of Children run on each
		/// enumeration, not at construction, so a parent lacking IHaveStockCompoments fails only
		/// when the ids are first enumerated, and components added since are picked up.
		/// </summary>
		public override IEnumerable<int?> ParentNodeIds
		{
			get
			{
				foreach (var c in ((IHaveStockCompoments)ParentEntity).StockComponentCollection.Children)
				{
					yield return c.Id;
				}
			}
		}

		public ComponentsQueryBudgetData(StockMadeRecord parent) : base(parent) { }
		public ComponentsQueryBudgetData(Node node) : base(node) { }
	}

	public class TotalComponentsTaxPaidCosts : ComponentsQueryBudgetData
	{
		public override IEnumerable<NodeType> BudgetDataToSum
		{
			get
			{
				yield return NodeType.StockComponentTaxPaidCosts;
			}
		}

		public TotalComponentsTaxPaidCosts(StockMadeRecord parent) : base(parent) { }
		public TotalComponentsTaxPaidCosts(Node node) : base(node) { }
	}

	public class TotalComponentsTaxInvoicedCosts : ComponentsQueryBudgetData
	{
		public override IEnumerable<NodeType> BudgetDataToSum
		{
			get
			{
				yield return NodeType.StockComponentTaxInvoicedCosts;
			}
		}

		public TotalComponentsTaxInvoicedCosts(StockMadeRecord parent) : base(parent) { }
		public TotalComponentsTaxInvoicedCosts(Node node) : base(node) { }
	}

	public class TotalComponents : ComponentsQueryBudgetData
	{
		public override IEnumerable<NodeType> BudgetDataToSum
		{
			get
			{
				yield return NodeType.StockComponentAddToStock;
			}
		}

		public TotalComponents(StockMadeRecord parent) : base(parent) { }
		public TotalComponents(Node node) : base(node) { }
	}

}
