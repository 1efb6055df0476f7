/*
 * Builds localized room-limit messages by passing a VIP level, or a gold amount abbreviated by
 * GoldHelper, as the argument of a language key.
 */
using UnityEngine;

namespace ETHotfix
{
    public static class RoomLanguageId
    {
        static string GetString( string key, params object[] objs )
        {
            return LanguageComponent.Instance.GetString( key, objs );
        }

        public static string GetVIPLimit( int vip )
        {
            return GetString("Room_Vip_Limit", vip);
        }

        public static string GetGoldLimit( long gold )
        {
            return GetString( "Room_Gold_Limit", GoldHelper.ToAbbreviationNumber( gold, true ) );
        }
        
    }
}
