/*
 * SignIn is pinned at 0, and CollectKey and OnLine follow as 1 and 2.
 */
namespace ETHotfix
{
    public enum EWeal_View
    {
        SignIn = 0,
        CollectKey,
        OnLine
    }
}
