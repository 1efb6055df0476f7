/*
 * Returns every WL_2YaFenRateConfig entry; AutoStartState treats entry 0's rate as the minimum
 * gold.
 */
namespace ETHotfix
{
    public class WL_2EnumDefine
    {
        public static IGameConfig[] GetRates()
        {
            return  Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(WL_2YaFenRateConfig));
        }
    }
}
