/*
 * Tracks the fish-game tutorial for the local player and shows its timed hint popups.
 * FishNoviceGuideHelper holds the progress state and a set of static flags shared by everything
 * below. The state is stored per player id through PlayerPrefsComponent: InitState loads it, and
 * SetState moves it forward and saves each step. InGameNoviceGuide wraps the guide panel and
 * attaches one child component per hint, chosen by scene name. Each hint shows its object, waits
 * three seconds, sets the helper's matching "over" flag, and hides itself if the matching input
 * flag is already set.
 */
using UnityEngine;
using System.Collections;
using ETModel;

namespace ETHotfix
{
    public static class FishNoviceGuideHelper
    {
        //当前状态
        public static Novice_Fish_State CurrentState = Novice_Fish_State.None;
        //是否输入锁定
        public static bool IsInputLock = false;
        //是否输入切换倍数
        public static bool IsInputChangeRate = false;
        //锁定是否播放结束
        public static bool isLockOver = false;
        //切换倍数是否播放结束
        public static bool isChangeRateOver = false;
        //七彩神炮是否播放结束
        public static bool isLightingOver = false;
        //双技能是否播放结束
        public static bool isDoubleSkillOver = false;
        //范围技能是否播放结束
        public static bool isRangeSkillOver = false;
        //是否输入七彩神炮
        public static bool isInputLighting = false;
        //是否输入双技能
        public static bool isInputDoubleSkill = false;
        //是否输入范围技能
        public static bool isInputRangeSkill = false;
        //是否播放闪电引导
        public static bool IsLighting = false;
        //是否播放双技能引导
        public static bool IsDoubleSkill = false;
        //是否播放范围技能引导
        public static bool IsRangeSkill = false;
        /// <summary>
        /// 新手引导初始化
        /// </summary>
        public static void InitState()
        {
            // Resets all thirteen static flags, so a new room does not start with hint timers or
            // inputs left over from the previous one.
            IsInputLock = false;
            IsInputChangeRate = false;
            isLockOver = false;
            isChangeRateOver = false;
            isLightingOver = false;
            isInputLighting = false;
            IsLighting = false;
            IsDoubleSkill = false;
            IsRangeSkill = false;
            isDoubleSkillOver = false;
            isRangeSkillOver = false;
            isInputDoubleSkill = false;
            isInputRangeSkill = false;
            // The key is the fixed prefix plus the player id, e.g. "Fish_NoviceGuide_Infos" +
            // 1234. SaveState builds the same key, so the two must change together. When nothing
            // is saved, the default 0 is cast to the enum.
            CurrentState = (Novice_Fish_State)Game.Scene.GetComponent<PlayerPrefsComponent>().Load<int>("Fish_NoviceGuide_Infos" + UserInfoComponent.Instance.UserInfo.NPlayerId, 0);

            // A player above the new-player level limit, or one outside the new-player room, is marked
            // finished and saved, so later loads skip the tutorial.
            if (LvUpHelper.GetPlayerLv() > LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.NewPlayer)
                || RoomHelper.CurrentRoomType != ERoomType.NewPlayer)
            {
                CurrentState = Novice_Fish_State.Fish_Novice_Over;
                SaveState(CurrentState);
            }
            
            // Equality passes SetState's state >= CurrentState check. A loaded Fish_Fire therefore
            // shows the fish hint again in the new-player room, while a loaded Fish_Novice_Over or
            // None does nothing.
            SetState(CurrentState);
        }

        /// <summary>
        /// Raises the local player's cannon to its maximum rate. Nothing happens when the scene has
        /// no InGameCannonComponent.
        /// </summary>
        public static void LvUp()
        {
            var mInGameCannonComponent = Game.Scene.GetComponent<InGameCannonComponent>();
            if (mInGameCannonComponent != null)
            {
                mInGameCannonComponent.GetSelfCannon().Player.AutoChangeMaxCannonRate(true);
            }
        }
        public static void NoviceLightning()
        {

        }

        /// <summary>
        /// The flag is set before the UI call, so InputUpdateState starts tracking double-skill
        /// input even when the cannon component is absent and no hint is shown. Once the tutorial
        /// is over, neither happens.
        /// </summary>
        public static void NoviceDoubleSkill()
        {
            if (CurrentState != Novice_Fish_State.Fish_Novice_Over)
            {
                IsDoubleSkill = true;
                Game.Scene.GetComponent<InGameCannonComponent>()?.GetInGameNocieGuide().Show_DoubleSkill();
            }

        }

        /// <summary>
        /// Same pattern as NoviceDoubleSkill, for the range-skill hint and its flags.
        /// </summary>
        public static void NoviceRangeSkill()
        {
            if (CurrentState != Novice_Fish_State.Fish_Novice_Over)
            {
                IsRangeSkill = true;
                Game.Scene.GetComponent<InGameCannonComponent>()?.GetInGameNocieGuide().Show_RangeSkill();
            }

        }

        /// <summary>
        /// 外设调用的UpdateState
        /// </summary>
        public static void InputUpdateState()
        {
            // A hint closes on whichever of the two events comes second. If input arrives after
            // the 3-second timer, it is hidden here. If input arrives first, the flag set here
            // lets that hint's DelayHide hide it when the timer ends.
            if (IsDoubleSkill)
            {
                isInputDoubleSkill = true;
                if (isDoubleSkillOver)
                {
                    Game.Scene.GetComponent<InGameCannonComponent>()?.GetInGameNocieGuide().Hide_DoubleSkill();
                }
            }
            if (IsRangeSkill)
            {
                isInputRangeSkill = true;
                if (isRangeSkillOver)
                {
                    Game.Scene.GetComponent<InGameCannonComponent>()?.GetInGameNocieGuide().Hide_RangeSkill();
                }
            }

            //防止断线重连发送
            if (CurrentState == Novice_Fish_State.Fish_Fire)
            {
                // Fish_Fire is the only state that player input advances, and SetState still
                // applies its room and forward-only checks.
                SetState(Novice_Fish_State.Fish_Fire_Over);

            }

        }

        /// <summary>
        /// Writes without any room or order check. Callers that need the forward-only rule go
        /// through SetState.
        /// </summary>
        public static void SaveState(Novice_Fish_State state)
        {
            Game.Scene.GetComponent<PlayerPrefsComponent>().Save<int>("Fish_NoviceGuide_Infos" + UserInfoComponent.Instance.UserInfo.NPlayerId, (int)state);
        }
        /// <summary>
        /// 停止自动
        /// </summary>
        public static void StopAuto()
        {
            // Only acts while the cannon component is present, then stops auto mode through the
            // skill component held by InGameToolComponent.
            if (Game.Scene.GetComponent<InGameCannonComponent>() != null)
            {
                var mGuildeSkillComponent = Game.Scene.GetComponent<InGameToolComponent>().GetComponent<Lw_UserSkillComponent>();
                mGuildeSkillComponent.StopAuto();
            }
        }


        /// <summary>
        /// Transitions only move forward (state &gt;= CurrentState), only in the new-player room, and never
        /// from None or Fish_Novice_Over. Every handled step is saved immediately.
        /// </summary>
        public static void SetState(Novice_Fish_State state)
        {
            if (CurrentState != Novice_Fish_State.Fish_Novice_Over && CurrentState != Novice_Fish_State.None && RoomHelper.CurrentRoomType == ERoomType.NewPlayer && state >= CurrentState)
            {

                // Looked up once. Every case uses ?. on it, so the state still advances and is
                // saved when the guide UI is not open.
                var mFUINoviceGuideComponent=  Game.Scene.GetComponent<FUINoviceGuideComponent>();

                // Any value other than the three cases below leaves CurrentState and the saved
                // value unchanged.
                switch (state)
                {
                    case Novice_Fish_State.Fish_Fire:
                        // The fish hint is shown before the state is stored, whereas
                        // Fish_Fire_Over stores first and then hides.
                        mFUINoviceGuideComponent?.ShowFish();
                        CurrentState = state;
                        SaveState(CurrentState);
                        break;
                    case Novice_Fish_State.Fish_Fire_Over:
                        CurrentState = state;
                        SaveState(CurrentState);
                        mFUINoviceGuideComponent?.Hide();
                        break;

                    case Novice_Fish_State.Fish_Novice_Over:
                        CurrentState = state;
                        SaveState(CurrentState);
                        // Finishing the tutorial opens the novice dialog with view 1. Because
                        // CurrentState is now Fish_Novice_Over, every later SetState call is
                        // rejected.
                        Game.Scene.GetComponent<FUINoviceDialogComponent>()?.ShowView(1);

                        break;

                }
            }

        }



    }

    [ObjectSystem]
    public class InGameNoviceGuideAwakeSystem : AwakeSystem<InGameNoviceGuide, GameObject>
    {
        /// <summary>
        /// Called by the framework when the entity is created with a GameObject argument, and
        /// passes that object to InGameNoviceGuide.Awake.
        /// </summary>
        public override void Awake(InGameNoviceGuide self, GameObject a)
        {
            self.Awake(a);
        }
    }

    /// <summary>
    /// 新手引导UI
    /// </summary>
    [HideInHierarchy]
    public class InGameNoviceGuide : Entity
    {
        /// <summary>
        /// Child hint components look up their objects under this Transform, so it is only valid
        /// after Awake has assigned GameObject.
        /// </summary>
        public Transform Transform
        {
            get
            {
                return GameObject.transform;
            }
        }
        public void Awake(GameObject gameObject)
        {

            // Must be assigned before the AddComponent calls below, because each hint's Awake
            // finds its named child through the parent's Transform.
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            // The lock and change-rate hints exist in every scene. The other three are added only
            // in the scene named below, so their Show_ and Hide_ wrappers assume that scene.
            AddComponent<NoviceGuideLockComponent>();
            AddComponent<NoviceGuideChangeRateComponent>();
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_BNCF_Game")
            {
                AddComponent<NoviceGuideLightningComponent>();
            }
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_Hw_Game")
            {
                AddComponent<NoviceGuideDoubleSkillComponent>();
                AddComponent<NoviceGuideRangeSkillComponent>();
            }
      
            // Puts the guide panel at FishSortOrder.Guide so the hints draw in that layer.
            GameObject.GetComponent<UIPanel>().sortingOrder = FishSortOrder.Guide;


            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                // Rotates the whole panel 180 degrees about the z axis when the player view is
                // inverted.
                GameObject.transform.localEulerAngles = Vector3.forward * 180;
            }


        }

        /// <summary>
        /// 显示锁定提示
        /// </summary>
        public void Show_Lock()
        {
            GetComponent<NoviceGuideLockComponent>().Show();
        }
        /// <summary>
        /// 隐藏锁定提示
        /// </summary>
        public void Hide_Lock()
        {
            GetComponent<NoviceGuideLockComponent>().Hide();
        }


        /// <summary>
        /// 显示切换倍率提示
        /// </summary>
        public void Show_ChangeRate()
        {
            GetComponent<NoviceGuideChangeRateComponent>().Show();
        }
        /// <summary>
        /// 隐藏切换倍率提示
        /// </summary>
        public void Hide_ChangeRate()
        {
            GetComponent<NoviceGuideChangeRateComponent>().Hide();
        }

        /// <summary>
        /// 显示七彩神炮提示
        /// </summary>
        public void Show_Lightning()
        {
            GetComponent<NoviceGuideLightningComponent>().Show();
        }
        /// <summary>
        /// 隐藏七彩神炮提示
        /// </summary>
        public void Hide_Lightning()
        {

            GetComponent<NoviceGuideLightningComponent>().Hide();
        }
        /// <summary>
        /// 显示双技能提示
        /// </summary>
        public void Show_DoubleSkill()
        {
            GetComponent<NoviceGuideDoubleSkillComponent>().Show();
        }

        /// <summary>
        /// 隐藏双技能提示
        /// </summary>
        public void Hide_DoubleSkill()
        {
            GetComponent<NoviceGuideDoubleSkillComponent>().Hide();
        }

        /// <summary>
        /// 显示范围技能提示
        /// </summary>
        public void Show_RangeSkill()
        {
            GetComponent<NoviceGuideRangeSkillComponent>().Show();
        }

        /// <summary>
        /// 隐藏范围技能提示
        /// </summary>
        public void Hide_RangeSkill()
        {
            GetComponent<NoviceGuideRangeSkillComponent>().Hide();
        }


        /// <summary>
        /// Removing each child component runs its Dispose. For the lock hint, that also calls
        /// SetState and stops its timers.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
                return;

            foreach (var v in GetComponents())
            {
                RemoveComponent(v.GetType());
            }
            base.Dispose();
        }
    }


    [ObjectSystem]
    public class NoviceGuideLockComponentAwakeSystem : AwakeSystem<NoviceGuideLockComponent>
    {
        /// <summary>
        /// Forwards the framework's Awake to NoviceGuideLockComponent.Awake.
        /// </summary>
        public override void Awake(NoviceGuideLockComponent self)
        {
            self.Awake();
        }
    }

    [HideInHierarchy]
    public class NoviceGuideLockComponent : Component
    {

        /// <summary>
        /// Added to the hint's own GameObject, so its coroutines belong to that object and are
        /// stopped in Dispose.
        /// </summary>
        private CoroutineManager coroutineManager;

        public void Awake()
        {
            // Assumes the guide panel has a child named "guide_lock" with a "Label" child.
            GameObject = GetParent<InGameNoviceGuide>().Transform.Find("guide_lock").gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            GameObject.transform.Find("Label").GetComponent<UILabel>().text = NoviceGuideLanguageId.Use_Lock;

            // Starts hidden until Show is called.
            GameObject.SetActive(false);
            // Position depends on scene and device. For example, Fish_Hw_Game on iOS or pad gives
            // (102, -471), and other devices sit 25 units lower. Other scenes use x 50 and a
            // 20-unit drop.
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_Hw_Game")
            {
                if (Define.IsIos||Define.IsPadAdaptation)
                {
                    GameObject.transform.localPosition = new Vector3(102, -471, 0);
                }
                else
                {
                    GameObject.transform.localPosition = new Vector3(102, -496, 0);
                }

            }
            else
            {
                if (Define.IsIos || Define.IsPadAdaptation)
                {
                    GameObject.transform.localPosition = new Vector3(50, -472, 0);
                }
                else
                {
                    GameObject.transform.localPosition = new Vector3(50, -492, 0);
                }
            }


        
        }

        public void Show()
        {
            GameObject.SetActive(true);
            // Active but at zero scale, so the hint stays invisible until DelayHide sets full
            // scale.
            GameObject.transform.localScale = Vector3.zero;
            coroutineManager.StartCoroutine(MoveSkill());
        }


        private IEnumerator MoveSkill()
        {
            // When the skill component exists and Open() returns false, the reveal waits 0.5 s,
            // making the hint last 3.5 s in total. Otherwise DelayHide starts at once.
            if (Game.Scene.GetComponent<InGameSkillComponent>() != null && Game.Scene.GetComponent<InGameSkillComponent>().Open() == false)
            {
                yield return new WaitForSeconds(0.5f);
                coroutineManager.StartCoroutine(DelayHide());
            }
            else
            {
                coroutineManager.StartCoroutine(DelayHide());
            }
        }

        private IEnumerator DelayHide()
        {
            GameObject.transform.localScale = Vector3.one;
            yield return new WaitForSeconds(3);
            // From here on, input can hide the hint directly. Before this point, only the
            // IsInputLock check below decides.
            FishNoviceGuideHelper.isLockOver = true;
            if (FishNoviceGuideHelper.IsInputLock)
            {
                Hide();
            }
        }

        public void Hide()
        {
            GameObject.SetActive(false);
        }

        /// <summary>
        /// The guard keeps a second Dispose from calling SetState or stopping coroutines again.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
                return;
            // Runs before the coroutines stop and goes through SetState's forward-only and room
            // checks.
            FishNoviceGuideHelper.SetState(Novice_Fish_State.Fish_Lock_Over);
            coroutineManager.StopAllCoroutines();
            base.Dispose();
        }
    }


    [ObjectSystem]
    public class NoviceGuideChangeRateComponentAwakeSystem : AwakeSystem<NoviceGuideChangeRateComponent>
    {
        public override void Awake(NoviceGuideChangeRateComponent self)
        {
            // Forwards the framework's Awake to NoviceGuideChangeRateComponent.Awake.
            self.Awake();
        }
    }

    [HideInHierarchy]
    public class NoviceGuideChangeRateComponent : Component
    {

        private CoroutineManager coroutineManager;
        public void Awake()
        {
            // Assumes a child named "guide_changeRate" with a "Label" child. No position is set
            // here, so the prefab's layout is kept.
            GameObject = GetParent<InGameNoviceGuide>().Transform.Find("guide_changeRate").gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            GameObject.transform.Find("Label").GetComponent<UILabel>().text = NoviceGuideLanguageId.ChangeCannonRate;

            GameObject.SetActive(false);
        }

        /// <summary>
        /// Unlike the lock hint, it appears at the scale it already has, and its three-second timer
        /// starts immediately.
        /// </summary>
        public void Show()
        {
            GameObject.SetActive(true);
            coroutineManager.StartCoroutine(DelayHide());
        }

        private IEnumerator DelayHide()
        {
            yield return new WaitForSeconds(3);
            // Only sets the finished flag. The hint hides here only if IsInputChangeRate is
            // already true.
            FishNoviceGuideHelper.isChangeRateOver = true;
            if (FishNoviceGuideHelper.IsInputChangeRate)
            {
                Hide();
            }
        }

        public void Hide()
        {
            GameObject.SetActive(false);
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            coroutineManager.StopAllCoroutines();
            base.Dispose();
        }
    }

    [ObjectSystem]
    public class NoviceGuideLightningComponentAwakeSystem : AwakeSystem<NoviceGuideLightningComponent>
    {
        /// <summary>
        /// Forwards the framework's Awake to NoviceGuideLightningComponent.Awake.
        /// </summary>
        public override void Awake(NoviceGuideLightningComponent self)
        {
            self.Awake();
        }
    }

    [HideInHierarchy]
    public class NoviceGuideLightningComponent : Component
    {

        private CoroutineManager coroutineManager;
        public void Awake()
        {
            // Created only in Fish_BNCF_Game. Assumes a child named "guide_lightning" with a
            // "Label" child.
            GameObject = GetParent<InGameNoviceGuide>().Transform.Find("guide_lightning").gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            GameObject.transform.Find("Label").GetComponent<UILabel>().text = NoviceGuideLanguageId.UserLigntningLock;

            GameObject.SetActive(false);
            // The iOS and pad layout sits 20 units higher than the default, at y -472 against
            // -492.
            if (Define.IsIos || Define.IsPadAdaptation)
            {
                GameObject.transform.localPosition = new Vector3(-46.3f, -472, 0);
            }
            else
            {
                GameObject.transform.localPosition = new Vector3(-46.3f, -492, 0);
            }
        }

        public void Show()
        {
            GameObject.SetActive(true);
            coroutineManager.StartCoroutine(DelayHide());
        }

        private IEnumerator DelayHide()
        {
            yield return new WaitForSeconds(3);
            // The hint is hidden at this point only when isInputLighting is already true.
            FishNoviceGuideHelper.isLightingOver = true;
            if (FishNoviceGuideHelper.isInputLighting)
            {
                Hide();
            }
        }

        public void Hide()
        {

            GameObject.SetActive(false);
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            coroutineManager.StopAllCoroutines();
            base.Dispose();
        }
    }
    [ObjectSystem]
    public class NoviceGuideDoubleSkillComponentAwakeSystem : AwakeSystem<NoviceGuideDoubleSkillComponent>
    {
        /// <summary>
        /// Forwards the framework's Awake to NoviceGuideDoubleSkillComponent.Awake.
        /// </summary>
        public override void Awake(NoviceGuideDoubleSkillComponent self)
        {
            self.Awake();
        }
    }

    [HideInHierarchy]
    public class NoviceGuideDoubleSkillComponent : Component
    {

        private CoroutineManager coroutineManager;
        public void Awake()
        {
            // Created only in Fish_Hw_Game. Assumes a child named "guide_doubleSkill" with a
            // "Label" child.
            GameObject = GetParent<InGameNoviceGuide>().Transform.Find("guide_doubleSkill").gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            GameObject.transform.Find("Label").GetComponent<UILabel>().text = NoviceGuideLanguageId.UserDoubleSkill;

            GameObject.SetActive(false);
            // The iOS and pad layout sits 25 units higher than the default, at y -399 against
            // -424.
            if (Define.IsIos || Define.IsPadAdaptation)
            {
                GameObject.transform.localPosition = new Vector3(-38f, -399f, 0);
            }
            else
            {
                GameObject.transform.localPosition = new Vector3(-38f, -424, 0);
            }
        }

        public void Show()
        {
            // Uses the same zero-scale and optional 0.5 s delay sequence as the lock hint.
            GameObject.SetActive(true);
            GameObject.transform.localScale = Vector3.zero;
            coroutineManager.StartCoroutine(MoveSkill());
        }


        private IEnumerator MoveSkill()
        {
            if (Game.Scene.GetComponent<InGameSkillComponent>() != null && Game.Scene.GetComponent<InGameSkillComponent>().Open() == false)
            {
                yield return new WaitForSeconds(0.5f);
                coroutineManager.StartCoroutine(DelayHide());
            }
            else
            {
                coroutineManager.StartCoroutine(DelayHide());
            }
        }

        private IEnumerator DelayHide()
        {
            GameObject.transform.localScale = Vector3.one;
            yield return new WaitForSeconds(3);
            // Once this is set, InputUpdateState hides the hint on the next input. If input
            // already came, it is hidden just below.
            FishNoviceGuideHelper.isDoubleSkillOver = true;
            if (FishNoviceGuideHelper.isInputDoubleSkill)
            {
                Hide();
            }
        }

        public void Hide()
        {

            GameObject.SetActive(false);
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            coroutineManager.StopAllCoroutines();
            base.Dispose();
        }
    }

    [ObjectSystem]
    public class NoviceGuideRangeSkillComponentAwakeSystem : AwakeSystem<NoviceGuideRangeSkillComponent>
    {
        /// <summary>
        /// Forwards the framework's Awake to NoviceGuideRangeSkillComponent.Awake.
        /// </summary>
        public override void Awake(NoviceGuideRangeSkillComponent self)
        {
            self.Awake();
        }
    }

    [HideInHierarchy]
    public class NoviceGuideRangeSkillComponent : Component
    {

        private CoroutineManager coroutineManager;
        public void Awake()
        {
            // Created only in Fish_Hw_Game, alongside the double-skill hint. Assumes a child named
            // "guide_rangeSkill" with a "Label" child.
            GameObject = GetParent<InGameNoviceGuide>().Transform.Find("guide_rangeSkill").gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            GameObject.transform.Find("Label").GetComponent<UILabel>().text = NoviceGuideLanguageId.UserRangSkill;

            GameObject.SetActive(false);
            // Mirrors the double-skill hint at x 42 instead of -38, with the same 25-unit device
            // offset.
            if (Define.IsIos || Define.IsPadAdaptation)
            {
                GameObject.transform.localPosition = new Vector3(42, -399f, 0);
            }
            else
            {
                GameObject.transform.localPosition = new Vector3(42, -424, 0);
            }
        }

        public void Show()
        {
            GameObject.SetActive(true);
            GameObject.transform.localScale = Vector3.zero;
            coroutineManager.StartCoroutine(MoveSkill());
        }


        private IEnumerator MoveSkill()
        {
            if (Game.Scene.GetComponent<InGameSkillComponent>() != null && Game.Scene.GetComponent<InGameSkillComponent>().Open() == false)
            {
                yield return new WaitForSeconds(0.5f);
                coroutineManager.StartCoroutine(DelayHide());
            }
            else
            {
                coroutineManager.StartCoroutine(DelayHide());
            }
        }

        private IEnumerator DelayHide()
        {
            GameObject.transform.localScale = Vector3.one;
            yield return new WaitForSeconds(3);
            // Paired with InputUpdateState, so the hint closes on whichever comes last: this timer
            // or the player's input.
            FishNoviceGuideHelper.isRangeSkillOver = true;
            if (FishNoviceGuideHelper.isInputRangeSkill)
            {
                Hide();
            }
        }

        public void Hide()
        {

            GameObject.SetActive(false);
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            coroutineManager.StopAllCoroutines();
            base.Dispose();
        }
    }

    [ObjectSystem]
    public class NoviceGuideRateUpComponentAwakeSystem : AwakeSystem<NoviceGuideRateUpComponent>
    {
        /// <summary>
        /// Forwards the framework's Awake to NoviceGuideRateUpComponent.Awake.
        /// </summary>
        public override void Awake(NoviceGuideRateUpComponent self)
        {
            self.Awake();
        }
    }
}
