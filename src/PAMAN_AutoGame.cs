/*
 * Holds an UnLimit flag and a Times count, starting at false and zero.
 */
using ETModel;

namespace ETHotfix
{
    public class PAMAN_AutoGame
    {
        public bool UnLimit { get; set; }

        public int Times { get; set; }

        public PAMAN_AutoGame()
        {
            UnLimit = false;
            Times = 0;
        }
    }
}
