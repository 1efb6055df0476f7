/*
 * Game ids are multiples of ten from 10 to 200, one per game. The EServerMapId room ids sit just
 * above them; for example, Fish_Hw at 140 has rooms 141, 142, 148 and 149.
 */
namespace ETHotfix
{
    public enum EServerGameId
    {
        MMJL = 10,      //谁怕谁赢
        
        Fish_BNCF = 20,
        Fish_SSS = 30,  //捕鱼 四神奇兽
        
        Slots_DFDC = 40,
        Slots_FFF = 50,     //发发发
        Slots_WL = 60,

        Slots_DFDC_2 = 70,
        
        Card_PAMAN = 80,
        Slots_WL_2 = 90,

        Slots_PANDA = 100,
        Fish_LW = 110,
        Slots_PigBank = 120,
        Fish_Jurassic = 130,
        Fish_Hw = 140,
        Slots_Zeus = 150,
        
        Slots_StarLightPrincess = 160,
        Slots_SweetBonanza = 170,
        Slots_Gatot = 180,
        Slots_Mahjong = 190,
        Fish_GoldenToad = 200,
    }
}
