/*
 * Exposes one read-only BudgetData, RecordListData, for types that accept values imported from the
 * clipboard.
 */
namespace Dalrilia.Model
{

    public interface ICanImportValuesFromClipboard
    {
        BudgetData RecordListData { get;}
    }

}
