/*
 * Defines three integer-backed tiers, with zero as the default value.
 */
namespace App.DataModel
{
    public enum Tier : int
    {
        Default = 0,
        Alternate = 1,
        Extended = 2,
    }
}
