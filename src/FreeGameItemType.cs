namespace ETHotfix
{
    /// <summary>
    /// PigBank reel symbols in a free game as SlotsPigBankHelper draws them (E_PigBank_CardType names them):
    /// J, Q, K, A 1 to 4, the five picture symbols 5 to 9 (9 pays from two reels), 10 the gold column
    /// that continues any line, 11 the pig, 12 the bank.
    /// </summary>
    public enum FreeGameItemType
    {
        J = 1,
        Q = 2,
        K = 3,
        A = 4,
        Fish_1 = 5,
        Fish_2 = 6,
        Fish_3 = 7,
        Fish_4 = 8,
        Fish_5 = 9,
        Ten = 10,
        Piggy = 11,
        Bank = 12,
    }
}
