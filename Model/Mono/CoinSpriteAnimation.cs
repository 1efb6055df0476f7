using UnityEngine;

namespace ETModel
{
	/// <summary>A stack of CoinNum coins that pops up coin by coin. The coin sprites are art and absent, so there is nothing to play.</summary>
	public class CoinSpriteAnimation : MonoBehaviour
	{
		public int CoinNum;

		public void ResetAnimationAndPlay()
		{
		}
	}
}
