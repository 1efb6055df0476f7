/*
 * unKnow is 0, horizontal is 1 and vertical is 2.
 */
namespace ETHotfix
{
    public enum EPathDirectionType
    {
        unKnow = 0,
        horizontal = 1,
        vertical = 2,
    }
}
