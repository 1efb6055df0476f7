/*
 * Four finish kinds with explicit values 0 to 3, with Normal first.
 */
namespace ETHotfix
{
    public enum E_MahjongcrollFinish_Type
    {
        Normal = 0,
        Sound = 1,
        Scatter = 2,
        Fill = 3
    }
}
