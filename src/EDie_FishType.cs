/*
 * Death types are numbered consecutively from Normal at 0 with no gaps, and the blank lines only
 * group entries. For example, FireLion is 8 and BeautyFish is 25. Inserting a member shifts every
 * value after it.
 */
namespace ETHotfix
{
    /// <summary>
    /// 死亡鱼类型
    /// </summary>
    public enum EDie_FishType
    {
        Normal = 0,
        ZhenTianGu,
        JinYing,
        GuaGuaKa,
        ZhaJinDan,
        JiXieNiao,
        FengHuang,
        XiFangLong,

        FireLion,
        Tortoise,
        Fire_Dragon,
        FireLion_NoAwake,
        Tortoise_NoAwake,
        Lightning_Dragon,
        Golden_Wealth,
        BaWangLong,
        Lion_Brid,

        GhostShip,
        Sss,

        Zombie,
        Vampire,
        Bull,
        LightningDragon,
        
        FirePhoenix,
        /// <summary>
        /// FireDragon is 24, a separate value from Fire_Dragon at 10.
        /// </summary>
        FireDragon,
        
        BeautyFish,
    }
}
