namespace ETHotfix
{
    /// <summary>
    /// The win animation of a card, indexed by its CardAnimType (1..14).
    /// </summary>
    public enum E_StartLightPrincess_Card_PlayAnimType
    {
        None = 0,
        H09 = 1,
        H08 = 2,
        H07 = 3,
        H06 = 4,
        H05 = 5,
        H04 = 6,
        H03 = 7,
        H02 = 8,
        H01 = 9,
        scatter_win = 10,
        M01_2 = 11,
        M02_2 = 12,
        M03_2 = 13,
        M04_2 = 14,
    }
}
