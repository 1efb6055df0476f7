namespace ETHotfix
{
    /// <summary>
    /// The DFDC jackpot tiers from 1 (FUIDFDCJpComponent shows tier n as page n - 1 of the win screen).
    /// </summary>
    public enum DFDC_JPType
    {
        Mini = 1,
        Major = 2,
        Grand = 3,
        Mega = 4,
    }
}
