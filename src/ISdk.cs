/*
 * A login SDK contract with init, login and logout calls, none of which returns a value.
 */
namespace ETHotfix
{
    public interface ISdk
    {
        void InitSDK();
        void Login();
        void Logout();
    }
}
