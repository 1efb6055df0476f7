/*
 * Sixteen bullet types, each named by two digits from 0 to 3. A value is the first digit times
 * four plus the second, so Bullet_2_1 is 2*4+1 = 9.
 */
namespace ETHotfix
{
    /// <summary>
    /// 子弹类型
    /// </summary>
    public enum EBulletType
    {
        Bullet_0_0 = 0,
        Bullet_0_1,
        Bullet_0_2,
        Bullet_0_3,
        Bullet_1_0,
        Bullet_1_1,
        Bullet_1_2,
        Bullet_1_3,
        Bullet_2_0,
        Bullet_2_1,
        Bullet_2_2,
        Bullet_2_3,
        Bullet_3_0,
        Bullet_3_1,
        Bullet_3_2,
        Bullet_3_3,
    }
}
