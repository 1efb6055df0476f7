/*
 * None is 0, and PigHead, the four suits and the two kings take 1 to 7.
 */
namespace ETHotfix
{
    public enum EPAMAN_Card
    {
        None = 0,
        PigHead = 1,
        Spades = 2,
        Hearts = 3,
        Clubs = 4,          // 梅花
        Diamonds = 5,
        King = 6,
        MiniKing = 7,       // 小王
    }
}
