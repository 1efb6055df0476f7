namespace ETHotfix
{
    /// <summary>
    /// How far a PigBank gold column moves up in a free game (SlotsPigBankHelper.GetGoldTweenType).
    /// </summary>
    public enum E_ThreeGoldTweenPosType
    {
        None,
        Up_One,
        Up_Two,
    }
}
