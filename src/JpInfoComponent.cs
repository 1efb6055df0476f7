/*
 * Holds the latest jackpot messages as a singleton: Awake sets Instance and empty messages, and
 * MH2C_JackPotHandler later replaces Lobby_JackPot_Info.
 */
namespace ETHotfix
{
    public class JpInfoComponent: Component
    {
        public static JpInfoComponent Instance { get; private set; }

        public MP2C_SlotsDFDC_JP Slots_DFDC_JpInfo { get; set; }
        
        public MH2C_JackPot Lobby_JackPot_Info { get; set; }

        public void Awake()
        {
            Instance = this;

            Slots_DFDC_JpInfo = new MP2C_SlotsDFDC_JP();

            Lobby_JackPot_Info = new MH2C_JackPot();
        }

        /// <summary>
        /// Scans Info in order and returns the JP of the first entry whose GameId matches; returns
        /// 0 when there is no match or no message.
        /// </summary>
        public long GetGameJp(int gameId)
        {
            if (Lobby_JackPot_Info!=null)
            {
                for (int i = 0; i < Lobby_JackPot_Info.Info.count; i++)
                {
                    if(Lobby_JackPot_Info.Info[i].GameId == gameId)
                    {
                        return Lobby_JackPot_Info.Info[i].JP;
                    }
                }
            }

            return 0;
        }

    }
}
