/*
 * Holds a formula as an ordered list of child nodes (operands, operators and parentheses) and
 * evaluates it into a temporary value list that is copied into the parent FormulaData's budget
 * data result. The Can methods check which edits fit next to the selected node, and the edit
 * methods change the child list and re-evaluate. The option setters save themselves and
 * re-evaluate unless loading. UpdateResult evaluates from index 0 through GetOperatorResult, then
 * applies accumulation, negation and sign filtering period by period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;
using System.Linq.Expressions;
using System.Collections;

namespace Dalrilia.Model
{
	public class FormulaDetails : ForecastEntity, IDbTable_FormulaDetails
	{
		public FormulaData FormulaData => (FormulaData)ParentEntity;

		/// <summary>
		/// Created on first use and reused, so each evaluation overwrites the same list.
		/// </summary>
		public Derivable _formulaResult;
		public Derivable FormulaResult
		{
			get
			{
				if (_formulaResult == null)
				{
					_formulaResult = new TempValueList(Forecast);
				}
				return _formulaResult;
			}
		}

		public IEnumerable<NodeType> SelectableRecordTypes => new NodeType[] {
				NodeType.SalesRecord, NodeType.SalesReceiptsRecord, NodeType.PurchasesRecord, NodeType.PurchasesPaymentsRecord, NodeType.ExpensesRecord, NodeType.ExpensesPaymentsRecord, NodeType.CapitalAdditionsRecord,
				NodeType.CapitalSalesReceiptsRecord, NodeType.GeneralReceiptsRecord, NodeType.GeneralPaymentsRecord, NodeType.IncomesTransactionRecord, NodeType.SuperannuationRecord, NodeType.DividendReceivedRecord
			};

		private bool _negateValues;
		public bool NegateValues
		{
			get
			{
				return _negateValues;
			}
			set
			{
				// Each option saves and re-evaluates only on a real change, and while loading the
				// evaluation is skipped.
				if (_negateValues != value)
				{
					_negateValues = value;
					DalriliaDb.Save<bool>(() => NegateValues);
					if (!IsLoading) UpdateResult();
				}
			}
		}

		private bool _accumulateValues;
		public bool AccumulateValues
		{
			get
			{
				return _accumulateValues;
			}
			set
			{
				if (_accumulateValues != value)
				{
					_accumulateValues = value;
					DalriliaDb.Save<bool>(() => AccumulateValues);
					if (!IsLoading) UpdateResult();
				}
			}
		}

		private IncludeType _includeType;
		public IncludeType IncludeType
		{
			get
			{
				return _includeType;
			}
			set
			{
				if (_includeType != value)
				{
					_includeType = value;
					DalriliaDb.Save<IncludeType>(() => IncludeType);
					if (!IsLoading) UpdateResult();
				}
			}
		}

		private bool _avgByTotal;
		public bool AvgByTotal
		{
			get
			{
				return _avgByTotal;
			}
			set
			{
				if (_avgByTotal != value)
				{
					_avgByTotal = value;
					DalriliaDb.Save<bool>(() => AvgByTotal);
					if (!IsLoading) UpdateResult();
				}
			}
		}

		public FormulaDetails(ForecastEntity parent) : base(parent) { }
		public FormulaDetails(Node node) : base(node) { }

		public static readonly NodeType[] ValidOperatorTypes = new[] { NodeType.FormulaPlus, NodeType.FormulaMinus, NodeType.FormulaMultiply, NodeType.FormulaDivide };

		public bool CanDeleteItem(Node selectedNode)
		{
			// Only the last item or a parenthesis can be deleted, so an operand or operator in the
			// middle cannot leave a gap.
			if (selectedNode == null)
				return false;
			return (Node.Children.Contains(selectedNode)
				&& (selectedNode == Node.Children[Children.Count - 1]
				|| selectedNode.NodeType == NodeType.FormulaLeftParenthesis
				|| selectedNode.NodeType == NodeType.FormulaRightParenthesis
				));
		}

		public bool CanAddItem(NodeType newNodeType, Node selectedNode)
		{
			// An empty formula accepts any first item, even with nothing selected. After a
			// selection, an operand cannot follow an operand, a left parenthesis cannot follow a
			// right one, and right parentheses and operators need an operand or right parenthesis
			// before them; so after "2 +" an operand fits, but after "2" another operand does not.
			if (Node.Children.Count == 0)
				return true;
			if (selectedNode == null)
				return false;

			switch (newNodeType)
			{
				case NodeType.FormulaDecimalOperand:
				case NodeType.FormulaDataOperand:
					return selectedNode.NodeType != NodeType.FormulaDecimalOperand && selectedNode.NodeType != NodeType.FormulaDataOperand;

				case NodeType.FormulaLeftParenthesis:
					return selectedNode.NodeType != NodeType.FormulaRightParenthesis;
				case NodeType.FormulaRightParenthesis:
					return selectedNode.NodeType == NodeType.FormulaDecimalOperand || selectedNode.NodeType == NodeType.FormulaDataOperand || selectedNode.NodeType == NodeType.FormulaRightParenthesis;
				case NodeType.FormulaDivide:
				case NodeType.FormulaMinus:
				case NodeType.FormulaMultiply:
				case NodeType.FormulaPlus:
					return selectedNode.NodeType == NodeType.FormulaDecimalOperand || selectedNode.NodeType == NodeType.FormulaDataOperand || selectedNode.NodeType == NodeType.FormulaRightParenthesis;
			}
			return false;
		}

		public bool CanReplaceItem(NodeType newNodeType, Node selectedNode)
		{
			// An operand replaces only an operand and an operator replaces only a non-operand,
			// while parentheses never take part in a replace.
			if (Node.Children.Count == 0)
				return false;
			if (selectedNode == null)
				return false;

			// A selected node that is not in the formula falls back to the last item.
			var index = Node.Children.IndexOf(selectedNode);
			if (selectedNode == null || index < 0)
			{
				selectedNode = Node.Children[Node.Children.Count - 1];
			}

			switch (newNodeType)
			{
				case NodeType.FormulaDecimalOperand:
				case NodeType.FormulaDataOperand:
					return (selectedNode.NodeType == NodeType.FormulaDecimalOperand || selectedNode.NodeType == NodeType.FormulaDataOperand);

				case NodeType.FormulaLeftParenthesis:
				case NodeType.FormulaRightParenthesis:
					return false;

				case NodeType.FormulaDivide:
				case NodeType.FormulaMinus:
				case NodeType.FormulaMultiply:
				case NodeType.FormulaPlus:
					return selectedNode.NodeType != NodeType.FormulaDecimalOperand && selectedNode.NodeType != NodeType.FormulaDataOperand;
			}
			return false;
		}

		public FormulaOperand this[int index]
		{
			get { return (FormulaOperand)Children[index].Entity; }
		}

		public int Count
		{
			get { return Children.Count; }
		}

		public IEnumerable<FormulaOperand> FormulaOperands
		{
			get
			{
				for (int i = 0; i < Count; i++)
					yield return this[i];
			}
		}

		public Node ReplaceItem(NodeType nodeType, object obj, Node selectedNode)
        {
			if (selectedNode == null) return null;
            
            // The new item goes in after the selected one without evaluating, the selected one is
            // deleted, and the formula is evaluated once; with no selection, nothing changes and
            // null is returned.
            var item = AddItem(nodeType, obj, selectedNode, false);
            DeleteItem(selectedNode);
            UpdateResult();
			return item;
        }

		public Node AddItem(NodeType nodeType, object obj, Node selectedNode, bool updateResult = true)
		{
            // With no selection, the item goes at the front; otherwise it goes after the selected
            // item, except for a FormulaData selection, whose index is used as is, and an index of
            // -1 appends at the end.
            var insertIndex = 0;
			if (selectedNode != null)
			{
				insertIndex = Children.IndexOf(selectedNode);
                if (selectedNode.NodeType != NodeType.FormulaData)
                {
                    insertIndex = insertIndex + 1;
                }
			}

            var node = AddChildAt(insertIndex == -1 ? Children.Count : insertIndex, nodeType);

            // A data operand stores the selected node's id as its target and a decimal operand
            // stores the number; any other object is ignored.
            if (nodeType == NodeType.FormulaDataOperand && obj is FormulaSelectable)
            {
                ((FormulaDataOperand)node.Entity).ReferenceNode.TargetNodeId = ((FormulaSelectable)obj).Node.Id;
            }
            else if (nodeType == NodeType.FormulaDecimalOperand && obj is decimal)
            {
                ((FormulaDecimalOperand)node.Entity).DecimalValue = (decimal)obj;
            }

            if (updateResult)
            {
                UpdateResult();
            }
            return node;
        }
        

		public void DeleteItem(Node node)
		{
            // Nodes that are not in this formula are ignored.
            if (node == null || !Children.Contains(node))
                return;
            
            node.DeleteTree();

			UpdateResult();
		}

		public bool CanClear()
		{
			return Children.Count > 0;
		}

		public void Clear()
		{
			Node.ClearChildren();
			if (!IsLoading) UpdateResult();
		}

		public void UpdateResult()
		{
			// An empty formula resets the result, and the reset values are still copied to the
			// budget data.
			if (Count == 0)
				FormulaResult.Reset();
			else
			{
				FormulaResult.Copy(GetOperatorResult(0));

				// Per period, the running total is built from the evaluated values before negation
				// and filtering; for 5, -8, 4 with accumulation and PositiveOnly the result is 5,
				// 0, 1, and adding negation gives 0, 3, 0.
				var total = default(decimal);
				for (int i = FormulaResult.StartIndex; i <= FormulaResult.EndIndex; i++)
				{
					if (AccumulateValues)
						FormulaResult[i] = total = total + FormulaResult[i];
					if (NegateValues)
						FormulaResult[i] *= -1;
					switch (IncludeType)
					{
						// NegativeOnly sets values above zero to 0, and PositiveOnly sets values
						// below zero to 0.
						case IncludeType.NegativeOnly:
							if (FormulaResult[i] > 0)
								FormulaResult[i] = 0;
							break;
						case IncludeType.PositiveOnly:
							if (FormulaResult[i] < 0)
								FormulaResult[i] = 0;
							break;
					}
				}
			}
			// The result always lands in the budget data's current Result.
			FormulaData.BudgetData.Result.Copy(FormulaResult);
		}

		/// <summary>
		/// Works strictly left to right with no operator precedence, so "2 + 3 * 4" gives 20. At
		/// depth 0, each operator combines the running result with the next item's values, while
		/// items inside nested parentheses are skipped. A trailing operator or null operand values
		/// leave the result unchanged.
		/// </summary>
		internal Derivable GetOperatorResult(int startIndex)
		{
			var result = new TempValueList(Forecast);
			int i = startIndex;
			int bracketCount = 0;
			if (this[i] is FormulaDataOperand || this[i] is FormulaDecimalOperand || this[i] is FormulaLeftParenthesis)
				result.Copy(this[i].Values);
			// A group's opening bracket is counted by the loop, so that its contents are skipped.
			if (!(this[i] is FormulaLeftParenthesis))
				i++;
			for (; i < Count; i++)
			{
				if (this[i] is FormulaOperator && bracketCount <= 0)
				{
					var op = (FormulaOperator)this[i];
					if (i + 1 < Count)
					{
						// A parenthesised operand's values are its group's result.
						var values = this[i + 1].Values;
						if (values != null)
							result.Copy(op.Calculate(result, values));
					}
				}
				else if (this[i] is FormulaLeftParenthesis)
				{
					bracketCount++;
				}
				else if (this[i] is FormulaRightParenthesis)
				{
					// The group's own closing bracket ends it.
					if (bracketCount == 0)
						break;
					bracketCount--;
				}
			}
			return result;
		}

		public void Calculate()
		{
			// Recalculation goes through FormulaData with its parent.
			FormulaData.Calculate(true);
		}

		public void CleanParenthesis()
		{
			int left = 0;
			int right = 0;
			for (int i = 0; i < Count; i++)
			{
				if (this[i] is FormulaLeftParenthesis)
					left++;
				else if (this[i] is FormulaRightParenthesis)
					right++;
			}
			// Surplus parentheses of the more numerous kind are deleted from the start until the
			// counts match; in "( ( 2 )", only the first "(" is removed.
			int index = 0;
			while (left != right && index < Count)
			{
				if (this[index] is FormulaLeftParenthesis && left > right)
				{
					Children[index].DeleteTree();
					left--;
				}
				else if (this[index] is FormulaRightParenthesis && left < right)
				{
					Children[index].DeleteTree();
					right--;
				}
				index++;
			}
		}
	}
}
