/*
 * Four skill button slots with explicit values 0 to 3.
 */
namespace ETHotfix
{

    public enum E_SkillButtonPos
    {
        Speed_Button = 0,
        Lighting_Button = 1,
        Double_Button = 2,
        Range_Button = 3,
    }
}
