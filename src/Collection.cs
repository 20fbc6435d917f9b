/*
 * Collections of forecast entities that can copy item properties from another collection of the
 * same kind, matched by position. LanguageCollection seeds four fixed cultures and refuses
 * removal. PensionSchemeCollection rebuilds its children from a source and gives each new scheme
 * one employee band and one employer band.
 */
using System.Globalization;

namespace Dalrilia.Model
{
  public class LanguageCollection : ClonableCollection<Language>
  {
    public LanguageCollection(ForecastEntity parent)
      : base(parent)
    {
    }

    public LanguageCollection(Node node)
      : base(node)
    {
    }

    protected override void Init()
    {
      base.Init();
      // Languages are created in this order, so en-GB is index 0 and becomes the selection below.
      new Language(this).CultureInfo = new CultureInfo("en-GB");
      new Language(this).CultureInfo = new CultureInfo("en-US");
      new Language(this).CultureInfo = new CultureInfo("zh-Hant");
      new Language(this).CultureInfo = new CultureInfo("zh-Hans");
      this.SelectedIndex = 0;
    }

    public override bool Remove(Language item) => throw new System.InvalidOperationException("Cannot remove language.");
  }

  public abstract class ClonableCollection<T> : EntityCollection<T> where T : ForecastEntity
  {
    public ClonableCollection(ForecastEntity parent)
      : base(parent)
    {
    }

    public ClonableCollection(Node node)
      : base(node)
    {
    }

    public void Clone(ClonableCollection<T> other)
    {
      base.Clone(other);
      // Precondition: other needs at least as many items as this collection, because items are
      // paired by index up to this.Count.
      for (int index = 0; index < this.Count; ++index)
        this[index].CopyProperties(other[index]);
    }
  }

  public class PensionSchemeCollection : ClonableCollection<PensionScheme>, Cloneable<PensionSchemeCollection>
  {
    public PensionSchemeCollection(ForecastEntity parent)
      : base(parent)
    {
    }

    public PensionSchemeCollection(Node node)
      : base(node)
    {
    }

    public override PensionScheme AddItemAt(int index)
    {
      PensionScheme pensionScheme = base.AddItemAt(index);
      pensionScheme.EmployeeBanding.AddBanding();
      pensionScheme.EmployerBanding.AddBanding();
      return pensionScheme;
    }

    public void Clone(PensionSchemeCollection collection)
    {
      base.Clone(collection);
      // Children are cleared after the base clone, then recreated through AddItemAt so that each
      // scheme gets its default bands before its settings are copied over.
      this.Node.ClearChildren();
      for (int index = 0; index < collection.Count; ++index)
        this.AddItemAt(index).Clone(collection[index]);
    }
  }
}
