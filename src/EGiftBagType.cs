/*
 * Each value is a distinct bit from 1 to 8, so OR-ing FirstCharge and Bind gives 5.
 */
namespace ETHotfix
{
    public enum EGiftBagType
    {
        FirstCharge = 1,
        NewPlayer = 2,
        Bind = 4,
        GoodEvaluateGiftBag = 8
    }
}
