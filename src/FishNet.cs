/*
 * A pooled net effect. Awake binds it to its GameObject, registers it in a ComponentView and
 * chooses how long it stays shown. In scene "Fish_Hw_Game" that is 1 s, or 0.3 s for
 * FishNet_DoubeBullet; in any other scene it is 0.33333334 s. Play shows the object, restarts its
 * sprite animation and starts a coroutine. After that delay, the coroutine hands the net back to
 * FishNetComponent.RecycleFishNet, which calls ResetFishNet to hide and park it.
 */
using System.Collections;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FishNetAwakeSystem : AwakeSystem<FishNet, GameObject, ENetType, string>
	{
		public override void Awake (FishNet self, GameObject a, ENetType b, string c)
		{
			self.Awake (a, b, c);
		}
	}

	[HideInHierarchy]
	public class FishNet : Entity
	{
		/// <summary>
		/// This one WaitForSeconds instance is built in Awake and reused by every Recycle
		/// coroutine.
		/// </summary>
		private WaitForSeconds forSeconds;
		public ENetType NetType { get; set; }
		private CoroutineManager coroutineManager;
		private Transform trans;
		public Transform Transform => this.trans;

		private bool isActive = false;
		public string gameId;
		private UISpriteAnimation spriteAnimation;
		private FishNetComponent fishNetComponent;

		public void Awake (GameObject gameObject, ENetType eNetType, string gameid)
		{
			this.gameId = gameid;
			this.GameObject = gameObject;
			this.GameObject.AddComponent<ComponentView> ().Component = this;
			this.trans = GameObject.transform;
			this.NetType = eNetType;
			coroutineManager = this.GameObject.AddComponent<CoroutineManager> ();
			fishNetComponent = Game.Scene.GetComponent<FishNetComponent> ();
			spriteAnimation = trans.Find ("animation").GetComponent<UISpriteAnimation> ();

			if (Game.Scene.GetComponent<GameSceneComponent> ().CurrentGameScene == "Fish_Hw_Game")
			{
				if (eNetType != ENetType.FishNet_DoubeBullet)
				{
					this.forSeconds = new WaitForSeconds (1f);
				}
				else
				{
					this.forSeconds = new WaitForSeconds (0.3f);
				}
			}
			else
			{
				forSeconds = new WaitForSeconds (0.33333334f);
			}
		}

		public void Play ()
		{
			GameObject.SetActive (true);
			// Stopping pending coroutines means replaying a net that is already showing restarts
			// its timer instead of letting the earlier timer recycle it.
			coroutineManager.StopAllCoroutines ();
			spriteAnimation?.Play ();
			isActive = true;
			coroutineManager.StartCoroutine (Recycle ());
		}

		IEnumerator Recycle ()
		{
			yield return forSeconds;
			fishNetComponent.RecycleFishNet (this);
		}

		public void ResetFishNet ()
		{
			// The guard makes repeated resets no-ops and leaves a net that was never played
			// untouched.
			if (isActive)
			{
				coroutineManager.StopAllCoroutines ();
				isActive = false;
				// The hidden net is parked at 6000 on every axis.
				trans.localPosition = Vector3.one * 6000f;
				GameObject.SetActive (false);
			}
		}

		public override void Dispose ()
		{
			if (IsDisposed)
			{
				return;
			}

			base.Dispose ();
			// Stopping coroutines keeps a pending Recycle from returning this disposed net to the
			// pool.
			coroutineManager.StopAllCoroutines ();
		}
	}
}
