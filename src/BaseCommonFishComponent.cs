/*
 * Shared base for fish logic: Awake caches the parent Fish and subscribes ResetFish to its reset
 * event; DieByHuoNiaoGong stops the fish and looks up the player at pos.
 */
namespace ETHotfix
{
	public class BaseCommonFishComponent : Component
	{
		public BaseFishComponent baseComponent;
		public long Gold { get; set; }
		public Player player;
		public Fish fish;

		public void Awake()
		{
			fish = this.GetParent<Fish>();
			this.fish._ResetFish -= ResetFish;
			this.fish._ResetFish += ResetFish;
		}

		public virtual void ResetFish()
		{

		}

		public virtual void DieByHuoNiaoGong(EPlayerPosition pos)
		{
			fish.Stop();
			player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);

		}
	}
}
