namespace Dalrilia.DataAccessLayer
{
    /// <summary>Helpers of the data layer. Nothing of it is used by the model yet (Period.cs imports it).</summary>
    public static class Tools
    {
    }
}
