/*
 * Thirteen symbols with explicit values 1 to 13. No member is 0, so a default value names no card.
 */
namespace ETHotfix
{
    public enum E_PigBank_CardType
    {
        Card_J = 1,
        Card_Q = 2,
        Card_K = 3,
        Card_A = 4,
        Card_GoldBag = 5, 
        Card_GoldBullion = 6, 
        Card_GoldBox = 7,  
        Card_Gril = 8,
        Card_OldMan = 9,   
        Card_OneGoldColumn = 10,   
        Card_Pig = 11,  
        Card_Bank = 12, 
        Card_ThreeGoldColumn = 13,
    }
}
