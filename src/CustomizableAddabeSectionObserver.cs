/*
 * Declares a single-method contract for objects told about property changes through
 * PropertyChangedEventArgs.
 */
using System.ComponentModel;

namespace Dalrilia.Model
{
    public interface IPropertyChangedObserver
    {
        void PropertyChanged(object sender, PropertyChangedEventArgs e);
    }
}
