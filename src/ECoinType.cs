/*
 * Coin kinds with explicit values, from none at 0 through jindan at 4.
 */
namespace ETHotfix
{
    public enum ECoinType
    {
        none = 0,
        silver = 1,
        gold = 2,
        guaguaka = 3,
        jindan = 4,
    }
}
