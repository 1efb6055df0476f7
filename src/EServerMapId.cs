/*
 * Map ids for the lobby, for each game's rooms and for each game's in-game maps, stored as int. A
 * room id is its EServerGameId plus a small suffix, and the matching game map adds 100000 to the
 * room id. For example, Fish_LW_Room_2 is 112 and Fish_LW_Game_2 is 100112. Members are not
 * declared in numeric order, so only their values identify them.
 */
namespace ETHotfix
{
    public enum EServerMapId : int
    {
        /// <summary>
        /// Lobby is 1, below the lowest room id of 11, so it shares no value with any room or game
        /// map.
        /// </summary>
        Lobby = 1,
        
        MMJL_Room_1 = 11,

        /// <summary>
        /// A Room_0 always ends in 9 and a Room_3 in 8, so this game's rooms 0 to 3 are 29, 21, 22
        /// and 28. The same suffixes recur for every other game that has a Room_0 or Room_3.
        /// </summary>
        Fish_BNCF_Room_0 = 29,
        Fish_BNCF_Room_1 = 21,
        Fish_BNCF_Room_2 = 22,
        Fish_BNCF_Room_3 = 28,
        Fish_SSS_Room_1 = 31,

        Slots_DFDC_Room_1 = 41,
        Slots_DFDC_Room_2 = 42,
        Slots_FFF_Room_0 = 59,
        Slots_FFF_Room_1 = 51,
        Slots_FFF_Room_2 = 52,

        Slots_WL_Room_0 = 69,
        Slots_WL_Room_1 = 61,
        Slots_WL_Room_2 = 62,
        Slots_DFDC_2_Room_0 = 79,
        Slots_DFDC_2_Room_1 = 71,
        Slots_DFDC_2_Room_2 = 72,
        Card_PAMAN_Room_1 = 81,
        Slots_WL_2_Room_1 = 91,
        Slots_PANDA_Room_1 = 101,
        Fish_LW_Room_0 = 119,
        Fish_LW_Room_1 = 111,
        Fish_LW_Room_2 = 112,
        Fish_LW_Room_3 = 118,
        Slots_PigBank_Room_1 = 121,
        Fish_Jurassic_Room_1 = 131,
        Fish_Jurassic_Room_2 = 132,
        Fish_Jurassic_Room_3 = 138,
        Fish_Hw_Room_0 = 149,
        Fish_Hw_Room_1 = 141,
        Fish_Hw_Room_2 = 142,
        Fish_Hw_Room_3 = 148,
        Slots_Zeus_Room_0 = 159,
        Slots_Zeus_Room_1 = 151,
        Slots_Zeus_Room_2 = 152,
        Slots_StarLightPrincess_Room_1 = 161,
        Slots_SweetBonanza_Room_1 = 171,
        Slots_Gatot_Room_1 = 181,
        Slots_Mahjong_Room_1 = 191,
        
        
        
        /// <summary>
        /// The game maps begin here, each at 100000 plus the room id of the same name. For example,
        /// MMJL_Room_1 at 11 gives MMJL_Game_1 at 100011, and every room above has one entry below.
        /// </summary>
        MMJL_Game_1 = 100011,
        
        Fish_BNCF_Game_0 = 100029,
        Fish_BNCF_Game_1 = 100021,
        Fish_BNCF_Game_2 = 100022,
        Fish_BNCF_Game_3 = 100028,
        Fish_SSS_Game_1 = 100031,

        Slots_DFDC_Game_1 = 100041,
        Slots_DFDC_Game_2 = 100042,
        Slots_FFF_Game_0 = 100059,
        Slots_FFF_Game_1 = 100051,
        Slots_FFF_Game_2 = 100052,
        
        Slots_WL_Game_0 = 100069,
        Slots_WL_Game_1 = 100061,
        Slots_WL_Game_2 = 100062,
        Slots_DFDC_2_Game_0 = 100079,
        Slots_DFDC_2_Game_1 = 100071,
        Slots_DFDC_2_Game_2 = 100072,
        Card_PAMAN_Game_1 = 100081,
        Slots_WL_2_Game_1 = 100091,
        Slots_PANDA_Game_1 = 100101,
        Fish_LW_Game_0 = 100119,
        Fish_LW_Game_1 = 100111,
        Fish_LW_Game_2 = 100112,
        Fish_LW_Game_3 = 100118,
        Slots_PigBank_Game_1 = 100121,
        Fish_Jurassic_Game_1 = 100131,
        Fish_Jurassic_Game_2 = 100132,
        Fish_Jurassic_Game_3 = 100138,
        Fish_Hw_Game_0 = 100149,
        Fish_Hw_Game_1 = 100141,
        Fish_Hw_Game_2 = 100142,
        Fish_Hw_Game_3 = 100148,
        Slots_Zeus_Game_0 = 100159,
        Slots_Zeus_Game_1 = 100151,
        Slots_Zeus_Game_2 = 100152,
        Slots_StarLightPrincess_Game_1 = 100161,
        Slots_SweetBonanza_Game_1 = 100171,
        Slots_Gatot_Game_1 = 100181,
        Slots_Mahjong_Game_1 = 100191,
    }
}
