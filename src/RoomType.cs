namespace ETHotfix
{
    /// <summary>
    /// Names the code compares RoomHelper.CurrentRoomType with: every one of them is the
    /// new-player room (ERoomType.NewPlayer), whose bets unlock by level and where the novice
    /// guide runs.
    /// </summary>
    public static class RoomType
    {
        public const ERoomType Lv = ERoomType.NewPlayer;
        public const ERoomType MiniSlot = ERoomType.NewPlayer;
        public const ERoomType Novice = ERoomType.NewPlayer;
        public const ERoomType NoviceRoom = ERoomType.NewPlayer;
        public const ERoomType TrialRoom = ERoomType.NewPlayer;
    }

    /// <summary>
    /// The same new-player room under the names the DFDC_2, FFF and WL files give it.
    /// </summary>
    public static class E_RoomType
    {
        public const ERoomType Free = ERoomType.NewPlayer;
        public const ERoomType Pratice = ERoomType.NewPlayer;
        public const ERoomType 体验房 = ERoomType.NewPlayer;
    }

    public static class E_Game_RoomType
    {
        public const ERoomType Newbie = ERoomType.NewPlayer;
    }

    public static class ERoom
    {
        public const ERoomType Free = ERoomType.NewPlayer;
    }

    public static class RoomTypeEnum
    {
        public const ERoomType Novice = ERoomType.NewPlayer;
    }

    public static class E_SlotRoomType
    {
        public const ERoomType Mianfei = ERoomType.NewPlayer;
    }
}
