/*
 * Declares a single parameterless, void calculation method for profile data sources.
 */
namespace Dalrilia.Model
{
    public interface IProfileDataSource
    {
        void CalculateIProfileDataSource();
    }
}
