using ETModel;
namespace ETHotfix
{
    /// <summary>
    /// Ignores updates flagged as coming from the table; otherwise it multiplies the amount by
    /// GoldHelper.GoldRate before showing it.
    /// </summary>
    [Event("RefreshGold")]
    public class RefreshGold_MmjlEvent : AEvent<long, bool>
	{
		public override void Run(long goldNum, bool isFromTable)
		{
            if (!isFromTable)
            {
                Game.Scene.GetComponent<FUIMainViewComponent>()?.UpdateGold(goldNum * GoldHelper.GoldRate);
            }
        }
    }
}
