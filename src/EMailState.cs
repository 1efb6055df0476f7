/*
 * Mail states run 0 to 3, and UnKnow is an alias of Normal, so both are 0.
 */
namespace ETHotfix
{
    public enum EMailState
    {
        Normal = 0,
        MarkRead = 1,
        AlreadyReceived = 2,
        AlreadyDeleted = 3,
        UnKnow = Normal,
    }
}
