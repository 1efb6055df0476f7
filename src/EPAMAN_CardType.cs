/*
 * Hand types start at One_Pair as 1. From Gourd on the values are implicit, continuing up to
 * Same_Flower_Straight_Big at 10.
 */
namespace ETHotfix
{
    public enum EPAMAN_CardType
    {
        One_Pair = 1,
        Two_Pair = 2,
        Three_Bar = 3,
        Straight = 4,
        Same_Flower = 5,
        Gourd,   // 葫芦
        Fourth_Plum,
        Same_Flower_Straight,   // 同花顺
        Five_Plum,
        Same_Flower_Straight_Big,
    }
}
