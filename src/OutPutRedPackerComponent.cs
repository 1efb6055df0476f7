namespace ETHotfix
{
	[ObjectSystem]
	public class OutPutRedPackerComponentAwakeSystem : AwakeSystem<OutPutRedPackerComponent, FUIRedPackerSelect>
	{
		public override void Awake(OutPutRedPackerComponent self, FUIRedPackerSelect select)
		{
			self.Awake(select);
		}
	}

	/// <summary>
	/// The chat input's red packet picker (5M, 10M, 50M): the amount last picked.
	/// </summary>
	public class OutPutRedPackerComponent : Component
	{
		public long SelectedGold { get; private set; }

		public void Awake(FUIRedPackerSelect select)
		{
			select.Btn_5M.onClick.Add(() => SelectedGold = 5000000);
			select.Btn_10M.onClick.Add(() => SelectedGold = 10000000);
			select.Btn_50M.onClick.Add(() => SelectedGold = 50000000);
		}
	}
}
