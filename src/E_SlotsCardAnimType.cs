namespace ETHotfix
{
    /// <summary>
    /// The multiplier card sizes; the value is the card's id in the games' card pools (11 to 14,
    /// after the character card 10).
    /// </summary>
    public enum E_SlotsCardAnimType
    {
        Small = 11,
        Medium = 12,
        Big = 13,
        Special = 14,
    }
}
