/*
 * A special bullet entity that flies from a player's seat in a straight line at 600 units per
 * second. Play takes an InfoBulletMove, picks the flight direction from the seat and rotates the
 * object to face it. Update, driven each frame by the update system, moves the bullet. Once it
 * leaves the boundary box, Update re-enables the local player's fire, tells the seat's
 * HuoniaoShowComponent it has finished and returns the bullet to HuoniaogongBulletComponent. A
 * null MoveInfo marks the bullet idle, which stops Update and makes the trigger ignore contacts.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class HuoniaogongBulletAwakeSystem : AwakeSystem<HuoniaogongBullet, GameObject>
	{
		public override void Awake (HuoniaogongBullet self, GameObject gameObject)
		{
			self.Awake (gameObject);
		}
	}

	[ObjectSystem]
	public class HuoniaogongBulletUpdateSystem : UpdateSystem<HuoniaogongBullet>
	{
		public override void Update (HuoniaogongBullet self)
		{
			self.Update ();
		}
	}

	[HideInHierarchy]
	public class HuoniaogongBullet : Entity
	{
		/// <summary>
		/// This value is static and shared by all instances. Only its x and y are read, as limits
		/// on |x| and |y| in IsVisible.
		/// </summary>
		public static Vector4 Boundry { get; set; }

		/// <summary>
		/// Every direction here points down (y = -1), with the x sign chosen per seat. GetDir uses
		/// this table when isSelfOpposite is true.
		/// </summary>
		Dictionary<EPlayerPosition, Vector3> player_dir = new Dictionary<EPlayerPosition, Vector3>
		{
			{EPlayerPosition.left_bottom, new Vector3(-1f, -1f).normalized},
			{EPlayerPosition.left_up, new Vector3(1f, -1f).normalized},
			{EPlayerPosition.right_bottom, new Vector3(1f, -1f).normalized},
			{EPlayerPosition.right_up, new Vector3(-1f, -1f).normalized}
		};

		/// <summary>
		/// Every direction here points up (y = +1), mirroring player_dir in y. It is used for the
		/// local seat and for seats that are not opposite.
		/// </summary>
		Dictionary<EPlayerPosition, Vector3> player_dir_1 = new Dictionary<EPlayerPosition, Vector3>
		{
			{EPlayerPosition.left_bottom, new Vector3(1f, 1f).normalized},
			{EPlayerPosition.left_up, new Vector3(-1f, 1f).normalized},
			{EPlayerPosition.right_bottom, new Vector3(-1f, 1f).normalized},
			{EPlayerPosition.right_up, new Vector3(1f, 1f).normalized}
		};

		private Vector3 size;
		private BoxCollider boxCollider;
		private Transform trans;
		private HuoniaogongBulletComponent bulletComponent;
		private Player player;

		/// <summary>
		/// 子弹发射位置
		/// </summary>
		/// <value>The player position.</value>
		public EPlayerPosition PlayerPos => this.MoveInfo.StartPlayerPos;
		/// <summary>
		/// 子弹信息
		/// </summary>
		public InfoBulletMove MoveInfo { get; protected set; }

		/// <summary>
		/// 自己的换炮开关是否打开
		/// </summary>
		private bool isSelfOpposite = false;

		/// <summary>
		/// 是否需要旋转180度
		/// </summary>
		private bool isNeedInvert = false;

		public void Awake (GameObject gameObject)
		{
			this.GameObject = gameObject;
			this.GameObject.AddComponent<ComponentView> ().Component = this;
			trans = GameObject.transform;
			boxCollider = trans.GetComponentInChildren<BoxCollider> ();
			// The collider's depth along z is set to 40000, while x and y are kept from the
			// prefab.
			boxCollider.size = new Vector3 (boxCollider.size.x, boxCollider.size.y, 40000f);
			// This margin is added to Boundry in IsVisible. For example, with Boundry.x 640,
			// size.x 100 and a centered collider, the bullet counts as gone once |x| reaches 740.
			size = boxCollider.size - boxCollider.center;
			bulletComponent = Game.Scene.GetComponent<HuoniaogongBulletComponent> ();
			// The value is read once here, so later changes to PlayerComponent.IsNeedInvert do not
			// affect this bullet.
			isNeedInvert = Game.Scene.GetComponent<PlayerComponent> ().IsNeedInvert;

			this.AddComponent<HuoniaogongBulletTriggerComponent> ();
		}

		/// <summary>
		/// 重置子弹信息
		/// </summary>
		public void ResetBullet ()
		{
			GameObject.SetActive (false);
			trans.localPosition = Vector3.one * 5000f;

			MoveInfo = null;
		}

		/// <summary>
		/// 回收子弹
		/// </summary>
		public void RecycleBullet ()
		{
			bulletComponent.RecycleBullet (this);
		}

		/// <summary>
		/// 子弹是否产生位移
		/// </summary>
		public bool IsEffective
		{
			get
			{
				return MoveInfo != null;
			}
		}

		/// <summary>
		/// 开始播放
		/// </summary>
		/// <param name="bulletMoveInfo">Bullet move info.</param>
		public void Play (InfoBulletMove bulletMoveInfo)
		{
			// MoveInfo must be set first, because PlayerPos reads MoveInfo.StartPlayerPos.
			MoveInfo = bulletMoveInfo;
			player = Game.Scene.GetComponent<PlayerComponent> ().GetPlayerByPos (PlayerPos);
			GameObject.SetActive (true);
			// Dir and Speed overwrite whatever the caller put into the shared InfoBulletMove.
			MoveInfo.Dir = GetDir (MoveInfo.StartPlayerPos);
			MoveInfo.Speed = 600;
			trans.localPosition = MoveInfo.StartLocalPos;
			// The bullet turns about forward when Dir.x < 0. For example, Dir (-1,1)/√2 gives 45°
			// about +z, which points the object's up axis up and to the left.
			trans.eulerAngles = (MoveInfo.Dir.x < 0 ? Vector3.forward : Vector3.back) * Vector3.Angle (Vector3.up, MoveInfo.Dir);
		}

		private Vector3 GetDir (EPlayerPosition position)
		{
			if (isNeedInvert)
			{
				// The comparisons rely on the numeric order of EPlayerPosition. isSelfOpposite is
				// true only for another player's seat: one below right_bottom when inverted, or
				// above left_up otherwise.
				isSelfOpposite = position < EPlayerPosition.right_bottom && !Game.Scene.GetComponent<PlayerComponent> ().IsSelf (position);
			}
			else
			{
				isSelfOpposite = position > EPlayerPosition.left_up && !Game.Scene.GetComponent<PlayerComponent> ().IsSelf (position);
			}

			if (isSelfOpposite)
			{
				return player_dir[position];
			}
			else
			{
				return player_dir_1[position];
			}
		}

		public void Update ()
		{
			if (MoveInfo == null)
			{
				return;
			}
			trans.localPosition += MoveInfo.Dir * MoveInfo.Speed * Time.deltaTime;

			// This exit branch runs once. RecycleBullet clears MoveInfo through ResetBullet, so
			// later frames return early.
			if (!IsVisible ())
			{
				// Fire and in-game events are re-enabled only for the local seat, and only when
				// its user is not in block state.
				if (Game.Scene.GetComponent<PlayerComponent> ().IsSelf (PlayerPos) && !player.InfoInGameUser.isBlockState)
				{
					player.SetFireEnable (true);
					Game.Scene.GetComponent<InGameCannonComponent> ().SetBlockIngameEvent (false);
				}
				CannonShow cannonShow = Game.Scene.GetComponent<InGameCannonComponent> ().GetInGameCannon (PlayerPos).GetComponent<CannonShow> ();
				// 火鸟统计
				cannonShow.GetComponent<HuoniaoShowComponent> ().HuoNiaoFinished ();
				// 解锁自己的开火
				if (!player.InfoInGameUser.isBlockState)
				{
					// The fire effect is cleared for any seat whose user is not in block state.
					cannonShow.SetFireEffect (false);
				}
				//回收子弹
				RecycleBullet ();
			}
		}

		/// <summary>
		/// 计算子弹的可见性
		/// </summary>
		/// <returns>The visible.</returns>
		public bool IsVisible ()
		{
			// Both comparisons are strict, so the bullet counts as gone as soon as either axis
			// reaches the boundary plus margin.
			return Mathf.Abs (trans.localPosition.x) < Mathf.Abs (Boundry.x) + size.x &&
				Mathf.Abs (trans.localPosition.y) < Mathf.Abs (Boundry.y) + size.y;

		}
	}
}
