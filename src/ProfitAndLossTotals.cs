/*
 * Defines the profit-and-loss totals of a forecast as small subclasses of ForecastQueryBudgetData.
 * Each subclass states which node types' budget data make up the total (BudgetDataToSum). Some
 * also give the parent node ids to look under (ParentNodeIds, rebuilt from the forecast's node
 * tree each time it is read) and a Sign. The base class works from these overrides. Every class
 * has the same two constructors, from a ForecastEntity parent or from an existing Node, both
 * handed straight to the base. CalculatedBudgetData<T> differs: it ties a derived total's result
 * node type to its generic argument.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	/// <summary>
	/// Profit before interest and tax: the NetProfitBeforeTax set without the interest and
	/// depreciation totals.
	/// </summary>
	public class NetProfitBeforeInterestAndTax : ForecastQueryBudgetData
	{
		/// <summary>
		/// These are the first seven entries of NetProfitBeforeTax.NodeTypes, but the two arrays
		/// are separate, so a node type added to one is not picked up by the other.
		/// </summary>
		public static readonly NodeType[] NodeTypes = new[] { NodeType.NetSales, NodeType.NetCosts, NodeType.GrossWages, NodeType.TotalOtherExpenses, NodeType.TotalProfitForEntity, NodeType.TotalBankInterestReceived, NodeType.InvestmentIncome};

		public override IEnumerable<NodeType> BudgetDataToSum => NodeTypes;

		public NetProfitBeforeInterestAndTax(ForecastEntity parent) : base(parent) { }
		public NetProfitBeforeInterestAndTax(Node node) : base(node) { }
	}

	public class TotalBankInterestReceived : ForecastQueryBudgetDataCalculatedOpening
	{
		/// <summary>
		/// Reuses the overdraft-interest total over banking products but with sign 1, while
		/// TotalBankOverdraftInterest uses -1 over the same data.
		/// </summary>
		public override int? Sign => 1;

		/// <summary>
		/// GetNodesOfType is called again on each enumeration, so banking products added to the
		/// forecast after this object was built are still included. A forecast with no banking
		/// products yields an empty sequence.
		/// </summary>
		public override IEnumerable<int?> ParentNodeIds
		{
			get
			{
				foreach (var n in Forecast.Node.GetNodesOfType(NodeType.BankingProduct))
					yield return n.NodeId;
			}
		}

		public override IEnumerable<NodeType> BudgetDataToSum
		{
			get
			{
				yield return NodeType.TotalBankOverdraftInterest;
			}
		}

		public TotalBankInterestReceived(ForecastEntity parent) : base(parent) { }
		public TotalBankInterestReceived(Node node) : base(node) { }
	}

	public class TotalBankOverdraftInterest : ForecastQueryBudgetDataCalculatedOpening
	{
		public override int? Sign => -1;

		public override IEnumerable<int?> ParentNodeIds
		{
			get
			{
				foreach (var n in Forecast.Node.GetNodesOfType(NodeType.BankingProduct))
					yield return n.NodeId;
			}
		}

		public override IEnumerable<NodeType> BudgetDataToSum
		{
			get
			{
				yield return NodeType.TotalBankOverdraftInterest;
			}
		}

		public TotalBankOverdraftInterest(ForecastEntity parent) : base(parent) { }
		public TotalBankOverdraftInterest(Node node) : base(node) { }
	}


	public class TotalLoanInterest : ForecastQueryBudgetData
	{
		public override IEnumerable<int?> ParentNodeIds
		{
			get
			{
				// Every section that is not a banking product, so banking products are covered by
				// the two bank-interest totals instead.
				foreach (var n in Forecast.Sections)
				{
					if (n.NodeType != NodeType.BankingProduct)
						yield return n.NodeId;
				}
			}
		}

		/// <summary>
		/// Both the overdraft-interest type and the plain Interest type count here, whereas the two
		/// bank-interest totals take only the overdraft-interest type.
		/// </summary>
		public override IEnumerable<NodeType> BudgetDataToSum
		{
			get
			{
				yield return NodeType.TotalBankOverdraftInterest;
				yield return NodeType.Interest;
			}
		}

		public TotalLoanInterest(ForecastEntity parent) : base(parent) { }
		public TotalLoanInterest(Node node) : base(node) { }
	}

	public class NetProfitBeforeTax : ForecastQueryBudgetData
	{
		/// <summary>
		/// Adds the interest, finance interest, depreciation, gain or loss on sale, stock usage and
		/// provisioning types to the seven shared with NetProfitBeforeInterestAndTax. There is no
		/// ParentNodeIds override, so the parent set is whatever the base gives by default.
		/// </summary>
		public static readonly NodeType[] NodeTypes = new[] { NodeType.NetSales, NodeType.NetCosts, NodeType.GrossWages, NodeType.TotalOtherExpenses, NodeType.TotalProfitForEntity, NodeType.TotalBankInterestReceived, NodeType.InvestmentIncome,
			NodeType.TotalBankOverdraftInterest, NodeType.Interest, NodeType.FinanceInterest, NodeType.Depreciation, NodeType.GainLossOnSale, NodeType.StockUsage, NodeType.NewProvisioning};

		public override IEnumerable<NodeType> BudgetDataToSum => NodeTypes;

		public NetProfitBeforeTax(ForecastEntity parent) : base(parent) { }
		public NetProfitBeforeTax(Node node) : base(node) { }
	}

	/// <summary>
	/// Same total type as TotalOverheads; only the parent nodes differ (Costs sections instead of
	/// Overheads).
	/// </summary>
	public class TotalCosts : ForecastQueryBudgetData
	{
		public override IEnumerable<int?> ParentNodeIds
		{
			get
			{
				foreach (var n in Forecast.Node.GetNodesOfType(NodeType.CostsSection))
					yield return n.NodeId;
			}
		}

		public override IEnumerable<NodeType> BudgetDataToSum
		{
			get
			{
				yield return NodeType.NetCosts;
			}
		}

		public TotalCosts(ForecastEntity parent) : base(parent)
		{
		}
		public TotalCosts(Node node) : base(node) { }
	}

	public class TotalOtherCosts : ForecastQueryBudgetData
	{
        /// <summary>
        /// Both types also appear in the two net-profit lists above. With no ParentNodeIds
        /// override, the base default parent set applies, unlike the section-limited totals around
        /// it.
        /// </summary>
        public override IEnumerable<NodeType> BudgetDataToSum
        {
            get
            {
                yield return NodeType.TotalOtherExpenses;
                yield return NodeType.TotalProfitForEntity;
            }
        }

        public TotalOtherCosts(ForecastEntity parent) : base(parent)
        {
        }
		public TotalOtherCosts(Node node) : base(node) { }
	}

	public class TotalOverheads : ForecastQueryBudgetData
	{
		public override IEnumerable<int?> ParentNodeIds
		{
			get
			{
				foreach (var n in Forecast.Node.GetNodesOfType(NodeType.OverheadsSection))
					yield return n.NodeId;
			}
		}

		public override IEnumerable<NodeType> BudgetDataToSum
		{
			get
			{
				yield return NodeType.NetCosts;
			}
		}

		public TotalOverheads(ForecastEntity parent) : base(parent) { }
		public TotalOverheads(Node node) : base(node) { }
	}

	public class TotalSales : ForecastQueryBudgetData
	{
		public override IEnumerable<int?> ParentNodeIds
		{
			get
			{
				foreach (var n in Forecast.Node.GetNodesOfType(NodeType.SalesSection))
					yield return n.NodeId;
			}
		}

		public override IEnumerable<NodeType> BudgetDataToSum
		{
			get
			{
				yield return NodeType.NetSales;
			}
		}

		public TotalSales(ForecastEntity parent) : base(parent) { }
		public TotalSales(Node node) : base(node) { }
	}

	public abstract class CalculatedBudgetData<T> : DerivedBudgetData where T : CalculatedResult
	{
		/// <summary>
		/// The node type is looked up from T through EntityFactory each time it is read. A subclass
		/// therefore chooses its result node type only through its generic argument and never
		/// overrides this property.
		/// </summary>
		public override NodeType ResultType => EntityFactory.GetNodeType(typeof(T));

		public CalculatedBudgetData(ForecastEntity parent) : base(parent) { }
		public CalculatedBudgetData(Node node) : base(node) { }
	}
}
