/*
 * Declares a callback that receives the sender and plain EventArgs when data changes.
 */
namespace Dalrilia.Model
{
    public interface IDataChangedObserver
    {
        void DataChanged(object sender, System.EventArgs e);
    }
}
