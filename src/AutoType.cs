namespace ETHotfix
{
    /// <summary>
    /// The auto-spin stop conditions by name: a member's name is its AiId key in AiComponent.
    /// </summary>
    public enum AutoType
    {
        TurnCount,
        BigWin,
        Win,
        Lose,
        Jp,
        SpecialGame,
    }
}
