/*
 * Holds one record entry: a count, the card type it applies to and the gold won.
 */
namespace ETHotfix
{
    public class StarLightPrincessRecord_Info
    {
        public int Count;
        public E_StarLightPrincess_CardType CardType;
        public long WinGold;
    }
}
