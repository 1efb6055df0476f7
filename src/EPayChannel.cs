/*
 * Three payment channels numbered 0 to 2 in declaration order.
 */
namespace ETHotfix
{
    public enum EPayChannel
    {
        Google = 0,
        Apple,
        Codapay,
    }
}
