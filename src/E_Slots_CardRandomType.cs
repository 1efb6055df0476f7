namespace ETHotfix
{
    /// <summary>
    /// The weighted symbol pools the reels are filled from before a result arrives. The scroll
    /// components start every reel with type 2, the plain pool (WL names Reel_Random there), and
    /// PANDA names the same third pool Three.
    /// </summary>
    public enum E_Slots_CardRandomType
    {
        Second_Prize = 0,
        Small_Prize = 1,
        Reel_Random = 2,
        Three = Reel_Random,
    }
}
