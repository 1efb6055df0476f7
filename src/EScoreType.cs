/*
 * none is 0, silver is 1 and gold is 2, then gold_1 is 3 and silver_1 is 4.
 */
namespace ETHotfix
{
    public enum EScoreType
    {
        none = 0,
        silver = 1,
        gold = 2,
        gold_1 = 3,
        silver_1 = 4,
    }
}
