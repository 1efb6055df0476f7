/*
 * The sixteen nets follow EBulletType's layout, first digit times four plus the second, so
 * FishNet_2_1 is 9. The two special nets follow at 16 and 17.
 */
namespace ETHotfix
{
    /// <summary>
    /// 网类型
    /// </summary>
    public enum ENetType
    {
        FishNet_0_0 = 0,
        FishNet_0_1,
        FishNet_0_2,
        FishNet_0_3,
        FishNet_1_0,
        FishNet_1_1,
        FishNet_1_2,
        FishNet_1_3,
        FishNet_2_0,
        FishNet_2_1,
        FishNet_2_2,
        FishNet_2_3,
        FishNet_3_0,
        FishNet_3_1,
        FishNet_3_2,
        FishNet_3_3,
        
        FishNet_DoubeBullet = 16,
        FishNet_RangBullet,
    }
}
