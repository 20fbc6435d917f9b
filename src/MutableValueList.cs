namespace Dalrilia.Model
{
    /// <summary>
    /// A displayable value list whose values a calculation may overwrite in place, such as the
    /// scratch TempValueList a derivation fills before copying it into its result.
    /// </summary>
    public interface MutableValueList : DisplayableValueList
    {
    }
}
