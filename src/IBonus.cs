/*
 * Exposes read-only Bonuses plus a parameterless, void CalculateBonuses method.
 */
namespace Dalrilia.Model
{
    public interface IBonus
    {
        Bonuses Bonuses { get; }

        void CalculateBonuses();
    }
}
