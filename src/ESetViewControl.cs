/*
 * Hide is pinned at 0, so Show follows as 1.
 */
namespace ETHotfix
{
    public enum ESetViewControl
    {
        Hide = 0, 
        Show,
    }
}
