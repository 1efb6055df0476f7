/*
 * Gives static access to every PANDAYaFenRateConfig entry in the game config component.
 */
namespace ETHotfix
{
    public class PANDA_DateCenter
    {
        public static IGameConfig[] GetRates()
        {
            return Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(PANDAYaFenRateConfig));
        }
    }
}
