/*
 * Four greeting states with explicit values 0 to 3, with welcome first.
 */
namespace ETHotfix
{
    public enum EPAMAN_WelcomState
    {
        welcome = 0,    // 欢迎语
        waitTake = 1,
        Take = 2,       // 操作期间
        AutoTake = 3,
    }
}
