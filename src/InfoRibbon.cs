/*
 * Data for one ribbon: the seat, the score shown and the display type.
 */
using ETModel;

namespace ETHotfix
{
    public class InfoRibbon
    {
        public EPlayerPosition playerPosition;
        public long scoreValue;
        public ECoinShowType type;
    }
}
