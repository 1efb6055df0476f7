/*
 * Draws a chain sprite from a cannon to a bull fish's spine position and plays a rope-break
 * animation when the chain is released. Awake finds the "Bull_SuoLian" child under the parent
 * CannonShow and works out, from the invert setting and the seat, whether this cannon faces the
 * opposite way. Start binds a BullFishComponent and shows the chain, and from then on LateUpdate
 * calls UpdateUI every frame while a bull is bound. Stop and Change unbind the bull, which ends
 * those updates; Stop plays the break animation unless isAwake is set, while Change hides
 * everything at once.
 */
using ETModel;
using Spine.Unity;
using UnityEngine;
using System.Collections;

namespace ETHotfix
{
	[ObjectSystem]
	public class BullChainComponentAwakeSystem : AwakeSystem<BullChainComponent>
	{
		public override void Awake(BullChainComponent self)
		{
			self.Awake();
		}
	}

    [ObjectSystem]
    public class BullChainComponentChangeSystem : ChangeSystem<BullChainComponent>
    {
        public override void Change(BullChainComponent self)
        {
            self.Change();
        }
    }
    
    [ObjectSystem]
    public class BullChainComponentUpdateSystem : LateUpdateSystem<BullChainComponent>
    {
        public override void LateUpdate(BullChainComponent self)
        {
            self.Update();
        }
    }
	
	[HideInHierarchy]
	public class BullChainComponent : Component
	{
		public CoroutineManager CoroutineManager { get; private set; }
		
		private UISprite chain_Sprite;
		
		private Transform chain_Trans;
		private BullFishComponent bull_Component;
		
		private Transform trans;

		private Vector3 startPos;

		private SkeletonAnimation chain_break_anim;

		private bool isNeedInvert = false;
		
		/// <summary>
		/// True for another player's cannon that faces the opposite way; UpdateUI uses it to flip
		/// which vertical direction counts as valid.
		/// </summary>
		private bool isSelfOpposite = false;

		private Player player;
		
		public void Awake()
		{
			GameObject = this.GetParent<CannonShow>().Transform.Find("Bull_SuoLian").gameObject;
			GameObject.AddComponent<ComponentView>().Component = this;
            
			trans = GameObject.transform;
			
			CoroutineManager = GameObject.AddComponent<CoroutineManager>();
			
			chain_Trans = GameObject.transform.Find("suolian_sprite");

			chain_Sprite = chain_Trans.gameObject.GetComponent<UISprite>();

			bull_Component = null;
			
			chain_break_anim = trans.Find("spine_anim").GetComponent<SkeletonAnimation>();
			trans.GetComponent<UIPanel>().sortingOrder = FishSortOrder.SpineFishDie;
			chain_break_anim.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.SpineFishDie;
			
			GameObject.SetActive(false);

			isNeedInvert = Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert;
			
			player = this.GetParent<CannonShow>().Player;

			if (isNeedInvert)
			{
				// When the view is inverted, seats up to right_bottom in enum order count as
				// opposite; otherwise the seats after it do. The local player's own seat never
				// counts.
				isSelfOpposite = player.PlayerPosition <= EPlayerPosition.right_bottom &&
				                 !Game.Scene.GetComponent<PlayerComponent>()
					                 .IsSelf(player.PlayerPosition);
			}
			else
			{
				isSelfOpposite = player.PlayerPosition > EPlayerPosition.right_bottom &&
				                 !Game.Scene.GetComponent<PlayerComponent>()
					                 .IsSelf(player.PlayerPosition);
			}
		}

		public void Start(BullFishComponent obj)
		{
			// The chain root's world position is taken once here, so if the cannon moves later the
			// chain does not follow until the next Start.
			startPos = trans.TransformPoint(Vector3.zero);
			chain_break_anim.Initialize(false);
			
			// Stopping coroutines cancels a pending DelayHide, which would otherwise hide the
			// chain shortly after this new start.
			CoroutineManager.StopAllCoroutines();
			bull_Component = obj;
			chain_Sprite.height = 0;
			
			chain_Trans.gameObject.SetActive(true);
			
			chain_break_anim.Initialize(true);
			chain_break_anim.gameObject.SetActive(false);
			
			GameObject.SetActive(true);
			
			UpdateUI();
		}

        public void Change()
        {
            GameObject.SetActive(false);
            CoroutineManager.StopAllCoroutines();
            chain_break_anim.gameObject.SetActive(false);
            chain_Trans.gameObject.SetActive(false);
            bull_Component = null;
        }

        public void Stop(bool isAwake = false)
        {
	        chain_Trans.gameObject.SetActive(false);

	        if (!isAwake)
	        {
		        // DelayHide keeps the GameObject active for the 0.667 s break animation before
		        // hiding it.
		        CoroutineManager.StartCoroutine(DelayHide());
	        }
	        else
	        {
		        GameObject.SetActive(false);
	        }
	        
	       
	        // With no bull bound, Update stops calling UpdateUI.
	        bull_Component = null;
        }

        private IEnumerator DelayHide()
        {
	        // The break animation copies the chain's rotation so the rope snaps along the same
	        // line.
	        chain_break_anim.transform.localEulerAngles = chain_Trans.localEulerAngles;
	        
	        chain_break_anim.gameObject.SetActive(true);
	        chain_break_anim.Initialize(true);
	        chain_break_anim.AnimationState.SetAnimation(0, "ropebroke", false);
	        
	        yield return new WaitForSeconds(0.667f);
	        
	        GameObject.SetActive(false);
	        chain_break_anim.gameObject.SetActive(false);
        }

        /// <summary>
        /// 更新UI
        /// </summary>
        public void UpdateUI()
        {
	        // The chain runs from startPos toward the bull's spine, flattened to z = 0 so only the
	        // screen-plane direction counts.
	        Vector3 target = bull_Component.GetSpinePos();
	        target.z = 0;
	        
	        Vector3 startPosWithOutOffset = target  - startPos;
	        startPosWithOutOffset.z = 0;
	        
	        int pixel = GetLength(target ,startPos);
	        
	        startPosWithOutOffset = startPosWithOutOffset.normalized;
	        // If the target lies behind the way the cannon faces (at or below the root for a
	        // normal cannon, at or above it for an opposite one), the chain falls back to
	        // straight, 1024 tall, at its local origin.
	        if (isSelfOpposite)
	        {
		        if (startPosWithOutOffset.y >= 0)
		        {
			        chain_Sprite.transform.localPosition = Vector3.zero;
			        chain_Sprite.height = 1024;
			        chain_Trans.localEulerAngles = Vector3.zero;
			        return;
		        }
	        }
	        else
	        {
		        if (startPosWithOutOffset.y <= 0)
		        {
			        chain_Sprite.transform.localPosition = Vector3.zero;
			        chain_Sprite.height = 1024;
			        chain_Trans.localEulerAngles = Vector3.zero;
			        return;
		        }
	        }
	        
	        // The height is the measured length but never less than 1024. The rotation is the
	        // angle from up to the direction, signed by x: for a direction of (-0.6, 0.8) that is
	        // about 36.9°, and x < 0 makes it +36.9 about z.
	        if (pixel > 1024)
	        {
		        chain_Sprite.transform.position = target;
		        chain_Sprite.height = pixel;
		        chain_Trans.eulerAngles = (startPosWithOutOffset.x < 0 ? Vector3.forward : Vector3.back) * Vector3.Angle(Vector3.up, startPosWithOutOffset);
		        return;
	        }
	        chain_Sprite.height = 1024;//默认最小为1024的高度
	        chain_Sprite.transform.position = target;
	        chain_Trans.eulerAngles = (startPosWithOutOffset.x < 0 ? Vector3.forward : Vector3.back) * Vector3.Angle(Vector3.up, startPosWithOutOffset);
        }

        private int GetLength(Vector3 target, Vector3 startPos)
        {
	        // Measured in this transform's local space, so parent scaling turns world distance
	        // into sprite pixels; the cast truncates the result to an int.
	        return (int) (trans.InverseTransformPoint(target) - trans.InverseTransformPoint(startPos)).magnitude;
        }
        /// <summary>
        /// Runs from the LateUpdate system, so it comes after the frame's Update systems.
        /// </summary>
        public void Update()
        {
            if (bull_Component == null)
            {
                return;
            }

            UpdateUI();
        }
	}
}
