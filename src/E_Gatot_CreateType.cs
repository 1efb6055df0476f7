/*
 * Values 1 to 10 equal E_Gatot_CardType's plain symbols. Each multiplier colour has a single
 * value, from green at 11 to red at 14, with no per-multiplier entry.
 */
namespace ETHotfix
{
    public enum E_Gatot_CreateType
    {
        None = 0,
        Gatot_Card_Red_Gem = 1,
        Gatot_Card_Yellow_Gem = 2,
        Gatot_Card_Purple_Gem = 3,
        Gatot_Card_Blue_Gem = 4,
        Gatot_Card_Green_Gem = 5,
        Gatot_Card_Clock = 6,
        Gatot_Card_Water = 7,
        Gatot_Card_Lion = 8,
        Gatot_Card_Ring = 9,

        Gatot_Card_Gatot = 10,

        Gatot_Card_Green_Multiple = 11,
        Gatot_Card_Blue_Multiple = 12,
        Gatot_Card_Purple_Multiple = 13,
        Gatot_Card_Red_Multiple = 14,
    }
}
