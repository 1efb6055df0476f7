/*
 * A plain data row: a long Id and four int fields, without logic.
 */
namespace ETHotfix
{
    public class Zeus_Configs
    {
        public long Id { get; set; }
        public int rate;
        public int UnlockVipLv;
        public int UnLockLv;
        public int BindLimit;
    }
}
