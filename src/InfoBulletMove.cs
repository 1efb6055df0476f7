using UnityEngine;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// Per-shot flight data. Beams set Dir and Speed when played; Target makes a shot home in on
	/// one fish.
	/// </summary>
	public class InfoBulletMove
	{
		public float Speed { get; set; }
		public Vector3 Dir { get; set; }
		public int Id;
		/// <summary>
		/// 消息发送时间
		/// </summary>
		public long CreateTime;
		/// <summary>
		/// 子弹开始坐标
		/// </summary>
		/// <value>The start local position.</value>
		public Vector3 StartLocalPos { get; set; }

		/// <summary>
		/// 子弹开始玩家位置
		/// </summary>
		/// <value>The start player position.</value>
		public EPlayerPosition StartPlayerPos { get; set; }

		/// <summary>
		/// 是否是其他玩家发射的子弹
		/// </summary>
		/// <value><c>true</c> if is other player; otherwise, <c>false</c>.</value>
		public bool IsOtherPlayer { get; set; }
		public Fish Target { get; set; }
	}
}
