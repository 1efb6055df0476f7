namespace ETHotfix
{
    public enum EDouble_BulletType
    {
        /// <summary>
        /// Bullet_Left is 0 and Bullet_Right is 1. Either can serve as an index.
        /// </summary>
        Bullet_Left = 0,
        Bullet_Right,
        // The bullet of the pair that reports the hit and takes the refund.
        Common = Bullet_Left,
    }
}
