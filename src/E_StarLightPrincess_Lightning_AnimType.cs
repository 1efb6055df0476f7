namespace ETHotfix
{
    /// <summary>
    /// Indexed by the multiplier card's CardAnimType (11..14), as E_Zeus_Lightning_AnimType.
    /// </summary>
    public enum E_StarLightPrincess_Lightning_AnimType
    {
        None = 0,
        E01 = 11,
        E02 = 12,
        E03 = 13,
        E04 = 14,
    }
}
