/*
 * None is 0, so the languages run from CN at 1 to VN at 4.
 */
namespace ETHotfix
{
    /// <summary>
    /// 语言类型
    /// </summary>
    public enum ELanguageType
    {
        None = 0,
        CN = 1,
        EN = 2,
        ID = 3,
        VN = 4,
    }
}
