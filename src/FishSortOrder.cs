/*
 * Gives each visual layer of the fish table a sorting number. The numbers rise from the background
 * at -360, through fish, death effects, boss UI, bullets and lightning, then coins, cannon UI and
 * turntables, up to the guide at 530. Some layers share a value: FishShadow and KingFish_PanZi at
 * -320, LightningFish_Link and LightningDragon at -60, and three entries at 440. These numbers do
 * not order the layers within each of those pairs or groups. The fields are public static but
 * neither const nor readonly, so any code can change one at run time, and every later reader then
 * sees the new value.
 */
namespace ETHotfix
{
    public static class FishSortOrder
    {
        //鱼背景
        public static int FishBg = -360;
        //范围炮控制的动画效果
        public static int RangeCannon_Effect = -340;

        //鱼阴影
        public static int FishShadow = -320;
        //太公钓鱼 盘子
        public static int KingFish_PanZi = -320;
        //鱼
        public static int Fish = -300;
        //spine 鱼（下）
        public static int SpineFish_Lower = -290;
        //spine 鱼（上）
        public static int SpineFish_High = -280;
        //金蛋鱼
        public static int GoldenWeath = -270;
        //渔网
        public static int FishNet = -260;
        //风鱼转盘
        public static int WindFish_ZhuanPan = -250;
        //电磁炮
        public static int DianCiCannon = -240;
        //鱼死亡效果
        public static int FishDie = -220;
        //spine鱼死亡(下)
        public static int SpineFishDie_Lower = -210;
        //spine鱼死亡(也在这层鱼上面)
        public static int SpineFishDie = -200;
        //金蛋鱼死亡应该在炮弹之前所以改了
        public static int GoldenWealthFish_Die = -180;
        //Boss header
        public static int BossUI_Lower = -170;
        //Boss header
        public static int BossUI = -160;
        // 火影boss出生提示
        public static int BossUI_FirePhoenix = -145;
        //鱼张网
        public static int FishComming = -140;
        //Boss出生
        public static int BossComming = -130;
        
        /// <summary>
        /// Sits between BossComming at -130 and Bullet at -100.
        /// </summary>
        public static int SpecialFish_Effect = -120;
        //子弹
        public static int Bullet = -100;
        //范围炮闪电
        public static int RangeCannon_Lightning = -90;
        //特效闪电光环（连接前面电点）
        public static int LightningFish_Ring = -80;
        //特效闪电
        public static int LightningFish_Link = -60;
        //火影--闪电龙蜂
        public static int LightningDragon = -60;
        //同闪电龙 （命中后鱼会金星闪）
        public static int FrontStar = -40;
        //雷锤闪
        public static int LightningHammer = -20;

        /// <summary>
        /// Zero divides the layers: every value listed before this one is negative, and every value
        /// listed after it is positive.
        /// </summary>
        public static int Partical = 0;

        public static int Coin = 20;
        //上面100 以分为单位的飘字
        public static int Score_Fly = 22;
        //击杀刊出火点鸟飘字
        public static int Score_Brid = 25;

        //炮台分值 子弹栈 破碎栈
        public static int CannonUI_Bottom = 30;
        //炮台
        public static int CannonUI =  40;
        //鸟打死的入场金币
        public static int Coin_Brid = 50;
        //转盘底部
        public static int ZhuanPan_Di = 60;
        //Boss UI Timer
        public static int BossUI_High = 160;
        //鱼上面的分值
        public static int Score = 170;

        /// <summary>
        /// Sits between Score at 170 and SssShow at 230.
        /// </summary>
        public static int ZhuanPan_Score = 180;

        public static int SssShow = 230;
        ///转盘上的炮弹数
        public static int ZhuanPan_pb = 280;
        ///转盘
        public static int Boss_ZhuanPan = 380;
        //子弹的碰撞效果
        public static int Hit = 400;
       
        //被命中鱼身上的金币
        public static int CoinHigh = 430;
        
        //小游戏
        public static int SmallGame = 440;
        /// <summary>
        /// Shares 440 with SmallGame and GoldenWheath_Turntable.
        /// </summary>
        public static int VampireFish = 440;
        public static int GoldenWheath_Turntable = 440;

        //房间信息
        public static int RoomInfo = 460;
        //道具掉落
        public static int Drop = 480;
        //技能选择
        public static int SkillSelect = 490;
        //炮倍选择
        public static int CannonRateSelect = 500;
        //左上角道具难
        public static int Tool = 520;
        
        //引导
        public static int Guide =  530;

    }
}
