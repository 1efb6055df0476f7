using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// GoldLimit is a long, while LvLimit and VipLimit are ints. GoldFormat is a single int here
    /// but an array in GameLifeInfoConfig.
    /// </summary>
    [Config((int)AppType.ClientH)]
    public class RoomConfigCategory : ACategory<RoomConfig>
    {
    }

    public class RoomConfig: IConfig
    {
        public long Id { get; set; }
		public string NameIndex;
		public int RoomRateIndex;
		public int RoomRate;
		public string RoomRateName;
		public int SignlePageTableCount;
		public int GoldFormat;
		public int RoomTypeCount;
		public long GoldLimit;
		public int LvLimit;
		public int VipLimit;
		public string Tip;
		public int KeepPosType;
    }
}
