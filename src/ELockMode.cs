/*
 * Lock modes stored as int. None is 0, and the four lock kinds take explicit values 1 to 4.
 */
namespace ETHotfix
{
    public enum ELockMode : int
    {
        None = 0,
        
        InputLock = 1,          // 使用炮台锁
        LightningLock = 2,      // 闪电鱼锁
        DoubleCannonLock = 3,   // 双管鱼锁
        RangeCannonLock = 4,    // 狂暴炮台锁
    }
}
