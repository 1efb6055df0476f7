/*
 * Values 10 to 12 equal E_PANDA_CardType's card_Fu, card_XiongMao and card_TaiJi.
 */
namespace ETHotfix
{
    public enum E_PANDA_CardMovieType
    {
        card_Fu_Movie = 10,
        card_XiongMao_Movie = 11,
        card_TaiJi_Movie = 12,
    }
}
