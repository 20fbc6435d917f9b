/*
 * Pairs a Node with the BudgetData that holds its formula data, both read-only.
 */
namespace Dalrilia.Model
{
    public interface FormulaSelectable
    {
        Node Node { get; }
        BudgetData FormulaData { get; }
    }
}
