using System.ComponentModel;

namespace Dalrilia.Model
{
    /// <summary>
    /// Add methods take an optional name, so callers may create an item without naming it.
    /// </summary>
    public interface ICanAddSection
    {
        CustomizableAddableSection AddSection(string name = null);
    }

    public interface ICanAddDepartment
    {
        Department AddDepartment(string name = null);
    }

    public interface ICanAddRecord
    {
        Record AddRecord(string name = null);
    }

    public interface ICanAddFolder
    {
        Folder AddFolder(string name = null);
    }

    /// <summary>
    /// Receives property change notices passed on from observed objects.
    /// </summary>
    public interface IPropertyChangedObserver
    {
        void PropertyChanged(object sender, PropertyChangedEventArgs e);
    }
}
