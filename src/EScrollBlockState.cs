namespace ETHotfix
{
    /// <summary>
    /// Pages of the Zeus reel block controller (the scroll's State): Empty leaves the reels free,
    /// ScrollResult covers them while a result is shown.
    /// </summary>
    public static class EScrollBlockState
    {
        public const int Empty = 0;
        public const int ScrollResult = 1;
    }
}
