/// <summary>
/// Gatot Scroll完成enum
/// </summary>
namespace ETHotfix
{
    public enum E_GatotScrollFinish_Type
    {
        /// <summary>
        /// Normal is 0 and Sound is 1.
        /// </summary>
        Normal = 0,
        Sound = 1,
    }
}
