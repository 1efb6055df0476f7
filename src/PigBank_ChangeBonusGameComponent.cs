using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class PigBank_ChangeBonusGameComponentAwakeSystem : AwakeSystem<PigBank_ChangeBonusGameComponent, FUIPigBank_ChangeBonusGame>
	{
		public override void Awake(PigBank_ChangeBonusGameComponent self, FUIPigBank_ChangeBonusGame a)
		{
			self.Awake(a);
		}
	}

	/// <summary>
	/// The animation that leads into the PigBank bonus game: it plays once over the screen, then
	/// tells the FSM through PigBankBonusTipFinish.
	/// </summary>
	public class PigBank_ChangeBonusGameComponent : Component
	{
		private FUIPigBank_ChangeBonusGame change;

		public void Awake(FUIPigBank_ChangeBonusGame fuiChange)
		{
			this.change = fuiChange;
			this.change.self.visible = false;
		}

		public void Play()
		{
			this.PlayAsync().Coroutine();
		}

		private async ETVoid PlayAsync()
		{
			this.change.self.visible = true;
			this.change.spine_anim.spineAnimation.Initialize(true);
			await SlotsHelper.Wait((long)(this.change.spine_anim.spineAnimation.AnimationState.SetAnimation(0, "animation", false).Animation.Duration * 1000));
			if (this.IsDisposed)
			{
				return;
			}
			this.change.self.visible = false;
			Game.EventSystem.Run("PigBankBonusTipFinish");
		}
	}
}
