/*
 * Picks background music by context. Vip and Rich rooms get the VIP track, any other room the
 * normal room track, and the lobby its own track. Every path goes through
 * MusicSoundComponent.Instance, which must already be awake.
 */
namespace ETHotfix
{
    public static class MusicHelper
    {
        public static void PlayMainMusicEnterRoom()
        {
            if (RoomHelper.CurrentRoomType == ERoomType.Vip || RoomHelper.CurrentRoomType == ERoomType.Rich)
            {
                MusicSoundComponent.Instance.PlayMusic("bg_music_main_vip");
            }
            else
            {
                MusicSoundComponent.Instance.PlayMusic("bg_music_main_room");
            }
        }
        public static void PlayMainMusicEnterLobby()
        {
            MusicSoundComponent.Instance.PlayMusic("bg_music_main");
        }
    }
}
