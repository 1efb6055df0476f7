/*
 * Builds FairyGUI package URLs for avatar icons and frames from ids, picture names or player
 * types.
 */
namespace ETHotfix
{
    public static class PlayerHelper
    {
        public static string GetPlayerIconKuang(int index)
        {
            return "ui://Common_NoCompression/iconKuang_" + index;
        }

        public static string GetIconKuang(EPlayerType type, int index)
        {
            // Normal players get the numbered frame, e.g. index 3 gives iconKuang_3. Any other
            // type gets a frame named after the type, and index is ignored.
            if (type == EPlayerType.Normal)
                return GetPlayerIconKuang(index);
            return "ui://Common_NoCompression/iconKuang_" + type.ToString();
        }

        public static string GetIcon(string pic)
        {
            return "ui://Common_NoCompression/icon_" + pic;
        }

        public static string GetAnonymIconKuang()
        {
            return "ui://Common_NoCompression/txk_100";
        }

        public static string GetAnonymIcon()
        {
            return "ui://Common_NoCompression/icon_100";
        }
    }
}
