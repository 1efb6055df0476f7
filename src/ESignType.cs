/*
 * Four sign modes numbered 0 to 3, with None first.
 */
namespace ETHotfix
{
    public enum ESignType
    {
        None,
        Register,
        Binding,
        Mima,
    }
}
