using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIPigBank_Bonus_GameComponentAwakeSystem : AwakeSystem<FUIPigBank_Bonus_GameComponent, FUIPigBank_Bonus_Game>
	{
		public override void Awake(FUIPigBank_Bonus_GameComponent self, FUIPigBank_Bonus_Game a)
		{
			self.Awake(a);
		}
	}

	/// <summary>
	/// The PigBank bonus game board: the pigs collected on the 5 x 3 grid (positions row * 5 + reel),
	/// merged into the shapes SlotsPigBankBounsHelper finds, then opened for the bonus value. Each
	/// step tells the FSM it is done through its event (PigBankCompositeFinish,
	/// PigBankBonusGameBoomFinish).
	/// </summary>
	public class FUIPigBank_Bonus_GameComponent : Component
	{
		private FUIPigBank_Bonus_Game bonusGame;

		public List<int> Pigs { get; } = new List<int>();

		public PigBankBonusInfo BonusInfo { get; private set; }

		public int Value { get; private set; }

		public void Awake(FUIPigBank_Bonus_Game fuiBonusGame)
		{
			this.bonusGame = fuiBonusGame;
			this.Reset();
		}

		public void Reset()
		{
			this.Pigs.Clear();
			this.BonusInfo = null;
			this.Value = 0;
			this.bonusGame.state.selectedIndex = 0;
			this.bonusGame.self.visible = false;
		}

		/// <summary>
		/// Puts pigs on the board; isAnim: they landed during a bonus spin (else they stood on the
		/// board the bonus game started from).
		/// </summary>
		public void CreateSinglePig(List<int> positions, bool isAnim)
		{
			this.bonusGame.self.visible = true;
			foreach (int position in positions)
			{
				if (!this.Pigs.Contains(position))
				{
					this.Pigs.Add(position);
				}
			}
			if (isAnim)
			{
				MusicSoundComponent.Instance.PlaySound("sound_pigbank_pig");
			}
		}

		/// <summary>
		/// Merges the pigs into the shapes found; the state page counts them.
		/// </summary>
		public void Composite(PigBankBonusInfo info)
		{
			this.BonusInfo = info;
			this.bonusGame.state.selectedIndex = System.Math.Min(info.BonusInfo.Count, this.bonusGame.state.pageCount - 1);
			this.Finish("PigBankCompositeFinish").Coroutine();
		}

		/// <summary>
		/// Opens the merged pigs for the bonus value the server drew.
		/// </summary>
		public void Sort(int value)
		{
			this.Value = value;
			this.Finish("PigBankBonusGameBoomFinish").Coroutine();
		}

		private async ETVoid Finish(string eventId)
		{
			await SlotsHelper.Wait(1000);
			if (this.IsDisposed)
			{
				return;
			}
			Game.EventSystem.Run(eventId);
		}
	}
}
