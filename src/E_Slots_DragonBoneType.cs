namespace ETHotfix
{
    /// <summary>
    /// The win animations SlotsHelper loads by DragonBones data name.
    /// </summary>
    public enum E_Slots_DragonBoneType
    {
        BigWin,
        SuperWin,
    }
}
