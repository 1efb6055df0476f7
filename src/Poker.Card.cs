namespace ETHotfix.Poker
{
    // A card of the poker machine; the PAMAN screens name it (as Card) but read nothing of it.
    public class Card
    {
    }
}
