/*
 * Shake types use explicit values. None is 0 and Boss_Loop_Hit is the only negative value, -1. The
 * rest run 1 to 16 with no gaps or repeats, so a new type would take 17.
 */
namespace ETHotfix
{
    /// <summary>
    /// 震动相机类型
    /// </summary>
    public enum E_ShakeCamera_Type
    {
        None = 0,
        Boss_Loop_Hit = -1,
        Ribbon_Fish_Die = 1,
        ZhuanPan_Fish_Die = 2,
        Boss_Move = 3,
        Boss_Die = 4,
        Boss_Hit = 5,
        GoldenWhale = 6,
        BroachBullet_Random_1 = 7,
        BroachBullet_Random_2 = 8,
        BroachBullet_Random_3 = 9,
        BombCrab_Bullet_Random_1 = 10,
        BombCrab_Bullet_Random_2 = 11,
        Zombie_Normal_Hit = 12,
        Zomboe_Power_Hit = 13,
        DianCiCannon = 14,
        Thunder = 15,
        WindFish = 16,
    }
}
