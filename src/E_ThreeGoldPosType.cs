namespace ETHotfix
{
    /// <summary>
    /// Where the three-row gold column stands on a PigBank reel (SlotsPigBankHelper.ThreeGoldDic gives
    /// the rows it covers).
    /// </summary>
    public enum E_ThreeGoldPosType
    {
        None,
        Top_One,
        Top_Two,
        Center,
        Bottom_Two,
        Bottom_One,
    }
}
