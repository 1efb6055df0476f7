/*
 * Draws a chain from a cannon seat to a moving dragon fish and plays a break animation when the
 * chain ends. Awake finds the chain objects under the parent CannonShow, hides them and works out
 * whether the seat is drawn on the far side. Start binds a XiFangLongFishComponent and records the
 * anchor; the update system then calls Update each frame, which re-aims and stretches the sprite
 * through UpdateUI while a dragon is bound. Stop either plays the break animation for 0.667
 * seconds before hiding or hides at once, and Change hides everything and cancels coroutines.
 */
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 飞龙的锁链
    /// </summary>
    [HideInHierarchy]
    public class DragonChainComponent : Component
    {
        /// <summary>
        /// Lives on the chain's GameObject; Start, Change and the break delay all start or cancel
        /// coroutines through it.
        /// </summary>
        public CoroutineManager CoroutineManager { get; private set; }

        private UISprite chain_Sprite;
        private Transform chain_Trans;

        /// <summary>
        /// The chained dragon; null means the chain is idle and Update skips drawing.
        /// </summary>
        private XiFangLongFishComponent dragon_Component;

        private Transform trans;

        /// <summary>
        /// World position of the chain root, captured in Start; UpdateUI measures direction and
        /// length from it until Start runs again.
        /// </summary>
        private Vector3 startPos;
        private Spine.Unity.SkeletonAnimation chain_break_anim;
        private bool isNeedInvert;
        /// <summary>
        /// True for another player's seat on the side opposite the local player, taking board
        /// inversion into account; it flips which vertical direction UpdateUI treats as pointing
        /// backwards.
        /// </summary>
        private bool isSelfOpposite;
        private Player player;
        public void Awake()
        {
            #region 获取基础变量
            GameObject = this.GetParent<CannonShow>().Transform.Find("Dragon_SuoLian").gameObject;

            GameObject.AddComponent<ComponentView>().Component = this;

            trans = GameObject.transform;
            CoroutineManager = GameObject.AddComponent<CoroutineManager>();
            chain_Trans = GameObject.transform.Find("suolian_sprite");
            chain_Sprite = chain_Trans.gameObject.GetComponent<UISprite>();
            dragon_Component = null;
            chain_break_anim = trans.Find("spine_anim").GetComponent<Spine.Unity.SkeletonAnimation>();
            #endregion

            GameObject.SetActive(false);
            // Sort order five above dying spine fish, so the chain and its break effect draw over
            // them.
            trans.GetComponent<UIPanel>().sortingOrder = FishSortOrder.SpineFishDie + 5;
            chain_break_anim.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.SpineFishDie + 5;
            isNeedInvert = Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert;
            player = this.GetParent<CannonShow>().Player;
            if (isNeedInvert)
            {
                // With an inverted board, seats ordered before right_bottom count as opposite, but
                // never the local player's own seat.
                isSelfOpposite = player.PlayerPosition < EPlayerPosition.right_bottom && Game.Scene.GetComponent<PlayerComponent>().IsSelf(player.PlayerPosition) == false;
            }
            else
            {
                // Without inversion, seats ordered after right_up count as opposite.
                isSelfOpposite = player.PlayerPosition > EPlayerPosition.right_up && Game.Scene.GetComponent<PlayerComponent>().IsSelf(player.PlayerPosition) == false;
            }
        }


        public void Start(XiFangLongFishComponent obj)
        {
            this.startPos = trans.TransformPoint(Vector3.zero);

            chain_break_anim.Initialize(false);
            // Cancels a DelayHide still pending from an earlier Stop, which would otherwise hide
            // the chain while it is in use again.
            CoroutineManager.StopAllCoroutines();
            dragon_Component = obj;
            // Zero height until the UpdateUI call at the end of Start sets the real length.
            chain_Sprite.height = 0;
            chain_Trans.gameObject.SetActive(true);
            // Rebuilds the skeleton so a later break animation starts from its first frame.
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
            dragon_Component = null;
        }

        /// <summary>
        /// isAwake true hides at once; false leaves the root visible while DelayHide plays the
        /// break animation. Either way, clearing dragon_Component stops Update from redrawing.
        /// </summary>
        public void Stop(bool isAwake = false)
        {
            chain_Trans.gameObject.SetActive(false);
            if (!isAwake)
                CoroutineManager.StartCoroutine(DelayHide());
            else
                GameObject.SetActive(false);
            dragon_Component = null;
        }

        private System.Collections.IEnumerator DelayHide()
        {
            // Copies the chain's last rotation so the break animation points the same way the
            // chain did.
            chain_break_anim.transform.localEulerAngles = chain_Trans.localEulerAngles;
            chain_break_anim.gameObject.SetActive(true);
            chain_break_anim.Initialize(true);
            this.chain_break_anim.AnimationState.SetAnimation(0, "animation1", false);
            // Waits for the one-shot clip on track 0, then hides both the root and the animation.
            yield return new WaitForSeconds(0.667f);
            GameObject.SetActive(false);
            chain_break_anim.gameObject.SetActive(false);
        }

        /// <summary>
        /// 调用时机为Update，需要时时刷新位置
        /// </summary>
        public void UpdateUI()
        {
            // Precondition: dragon_Component is non-null; Update checks this before calling.
            Vector3 target = dragon_Component.GetSpinePos();
            target.z = 0;
            Vector3 temp = target - startPos;
            temp.z = 0;
            int length = GetLength(target, startPos);
            temp = temp.normalized;
            // When the dragon lies behind the seat (above it for an opposite seat, below it
            // otherwise), the chain is parked straight at its default 1024 height and zero
            // rotation instead of being aimed backwards.
            if (isSelfOpposite)
            {
                if (temp.y > 0)
                {
                    chain_Sprite.transform.localPosition = Vector3.zero;
                    chain_Sprite.height = 1024;
                    chain_Trans.localEulerAngles = Vector3.zero;
                    return;
                }
            }
            else
            {
                if (temp.y < 0)
                {

                    chain_Sprite.transform.localPosition = Vector3.zero;
                    chain_Sprite.height = 1024;
                    chain_Trans.localEulerAngles = Vector3.zero;
                    return;
                }
            }

            // The sprite sits at the dragon and its height is the local distance, with 1024 as the
            // minimum. The angle from up is signed by x: a direction of (1,1)/√2 gives 45° about
            // Vector3.back, so z is -45 and the chain tilts right.
            if (length > 1024)
            {
                chain_Sprite.transform.position = target;
                chain_Sprite.height = length;
                chain_Trans.eulerAngles = (temp.x < 0 ? Vector3.forward : Vector3.back) * Vector3.Angle(Vector3.up, temp);

            }
            else
            {
                chain_Sprite.height = 1024;
                chain_Sprite.transform.position = target;
                chain_Trans.eulerAngles = (temp.x < 0 ? Vector3.forward : Vector3.back) * Vector3.Angle(Vector3.up, temp);

            }
        }

        /// <summary>
        /// 容器中的长度
        /// </summary>
        /// <param name="target"></param>
        /// <param name="startPos"></param>
        /// <returns></returns>
        private int GetLength(Vector3 target, Vector3 startPos)
        {
            // Measures in the chain root's local space, so the length is in the UI container's
            // units, then truncates it to an int for the sprite height.
            return (int)(trans.InverseTransformPoint(target) - trans.InverseTransformPoint(startPos)).magnitude;
        }

        public void Update()
        {
            if (dragon_Component == null)
                return;
            UpdateUI();
        }
    }
}
