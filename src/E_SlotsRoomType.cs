namespace ETHotfix
{
    /// <summary>
    /// DIMAX is a room the room list (ERoomType) does not hold; no table is of it, so the Zeus
    /// auto spin keeps to its bet-state checks.
    /// </summary>
    public static class E_SlotsRoomType
    {
        public const ERoomType DIMAX = ERoomType.None;
    }
}
