/*
 * Defines the GameLoadBgConfig row, which pairs a sceneType string with a bgName, and its empty
 * category tagged for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class GameLoadBgConfigCategory : ACategory<GameLoadBgConfig>
    {
    }

    public class GameLoadBgConfig: IConfig
    {
        public long Id { get; set; }
		public string sceneType;
		public string bgName;
    }
}
