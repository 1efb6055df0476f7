/*
 * Builds a lock-target selection panel from a bundle prefab, keeps it hidden, and wires a click
 * handler to each option. OnShow masks game input, activates the panel and, one frame later, moves
 * the inner child node to one of two anchors chosen by the local player's seat, showing the
 * matching background. Each option click unmasks input by hiding the panel, plays a click sound,
 * asks the local player's FishLockComponent to lock with that option's arguments, and moves the
 * single shared select marker onto the clicked option. Cancel ends an active lock and hides the
 * marker, while the block area only hides the panel.
 */
using ETModel;
using System;
using System.Collections;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Forwards the ET framework awake event to the component's own Awake, so the panel is built
    /// when the component is added.
    /// </summary>
    [ObjectSystem]
    public class UILockSkillSelectComponentAwakeSystem : AwakeSystem<UILockSkillSelectComponent>
    {
        public override void Awake(UILockSkillSelectComponent self)
        {
            self.Awake();
        }
    }

    [HideInHierarchy]
    public class UILockSkillSelectComponent : Component
    {

        /// <summary>
        /// Option objects found under child in Awake; each gets a click handler in BindEvet and is
        /// passed to SetSelect when chosen.
        /// </summary>
        GameObject mGuaGuaKa;
        GameObject mJiXieNiao;
        GameObject mZhenTianGu;
        GameObject mCaiHongFengHuang;
        GameObject mJinFengHuang;
        GameObject mJinYing;
        GameObject mCancel;
        GameObject mClose;

        GameObject mBg;
        GameObject mBg1;
        /// <summary>
        /// One marker shared by all options, so selecting a new option moves it away from the
        /// previous one.
        /// </summary>
        Transform mSelect;

        public CoroutineManager CoroutineManager { get; private set; }

        Transform child;

        /// <summary>
        /// Anchors whose local positions are copied onto child in SetPos, depending on the player's
        /// seat.
        /// </summary>
        GameObject pos_1;
        GameObject pos_2;

        public void Awake()
        {
            GameObject bundleGameObject = ETModel.Game.Scene.GetComponent<ResourcesComponent>().GetAsset(FishHelper.LockSkillBundleName, "ui_lock_skill_select") as GameObject;
            this.GameObject = UnityEngine.Object.Instantiate(bundleGameObject);
            this.GameObject.AddComponent<ComponentView>().Component = this;

            // Runs before child is looked up, which works because OnHide only touches the input
            // component and the root object; it also clears InputMask.
            OnHide();

            child = GameObject.transform.Find("child").transform;

            mGuaGuaKa = child.Find("type").gameObject;
            mJiXieNiao = child.Find("type1").gameObject;
            mZhenTianGu = child.Find("type2").gameObject;
            mCaiHongFengHuang = child.Find("type3").gameObject;
            mJinFengHuang = child.Find("type4").gameObject;
            mJinYing = child.Find("type5").gameObject;
            mCancel = child.Find("type6").gameObject;
            mClose = child.Find("block").gameObject;
            mBg = child.Find("bg").gameObject;
            mBg1 = child.Find("bg (1)").gameObject;
            mSelect = child.Find("select").transform;
            mSelect.gameObject.SetActive(false);
                child.Find("Label").GetComponent<UILabel>().text = GameLanguageId.ChoseLockBrid;

            pos_1 = GameObject.transform.Find("pos_1").gameObject;
            pos_2 = GameObject.transform.Find("pos_2").gameObject;

            // Coroutines need a MonoBehaviour on this object, and it can only start them while the
            // object is active.
            CoroutineManager = this.GameObject.AddComponent<CoroutineManager>();
            this.GameObject.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.SkillSelect;

            this.BindEvet();
        }

        void BindEvet()
        {
            //点击其它区域
            ExtUIEventListener.Get(mClose).onClick = this.OnClickCloseButton;
            ExtUIEventListener.Get(mCancel).onClick = this.OnClickCancel;

            //刮刮卡
            ExtUIEventListener.Get(mGuaGuaKa).onClick = this.OnClickGuaGuaKa;
            ExtUIEventListener.Get(mJiXieNiao).onClick = this.OnClickJiXieNiao;
            ExtUIEventListener.Get(mZhenTianGu).onClick = this.OnClickZhenTianGu;
            //彩鸿
            ExtUIEventListener.Get(mCaiHongFengHuang).onClick = this.OnClickCaiHongFengHuang;
            //金凤凰
            ExtUIEventListener.Get(mJinFengHuang).onClick = this.OnClickJinFengHuang;
            //金鹰
            ExtUIEventListener.Get(mJinYing).onClick = this.OnClickJinYing;
        }

        public void OnShow()
        {
            var inputCpt = Game.Scene.GetComponent<FishInputComponent>() as FishInputComponent;
            if (inputCpt != null)
            {
                inputCpt.InputMask = true;
            }

            // Child stays hidden until SetPos has moved it, so it is not drawn at its old position
            // during the waiting frame.
            child.gameObject.SetActive(false);
            // The root must be active before StartCoroutine, since Unity will not start a
            // coroutine on an inactive object.
            this.GameObject.SetActive(true);
            CoroutineManager.StartCoroutine(SetPos());
        }

        public IEnumerator SetPos()
        {
            // Waits one frame before showing and positioning child.
            yield return null;
            child.gameObject.SetActive(true);

            EPlayerPosition skillPos = Game.Scene.GetComponent<PlayerComponent>().SelfPos;
            // Seats left_up and right_up use pos_1 with mBg; every other seat uses pos_2 with
            // mBg1.
            if (skillPos == EPlayerPosition.left_up || skillPos == EPlayerPosition.right_up)
            {
                child.localPosition = pos_1.transform.localPosition;

                mBg.SetActive(true);
                mBg1.SetActive(false);
            }
            else
            {
                child.localPosition = pos_2.transform.localPosition;
                mBg.SetActive(false);
                mBg1.SetActive(true);
            }
        }

        void OnHide()
        {
            var inputCpt = Game.Scene.GetComponent<FishInputComponent>() as FishInputComponent;
            if (inputCpt != null)
            {
                inputCpt.InputMask = false;
            }

            this.GameObject.SetActive(false);
        }

        private void PlayButonSound()
        {
            MusicSoundComponent.Instance.PlaySound("sound_uibutton_click", 1.0f);
        }

        private void OnClickCancel(GameObject obj)
        {
            PlayButonSound();
            // CloseLockFish is only called when the lock skill is currently open; the marker and
            // panel are hidden either way.
            if (Game.Scene.GetComponent<PlayerComponent>().Self.InfoInGameUser.IsLockSkillOpen)
            {
                Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().CloseLockFish();
            }
            mSelect.gameObject.SetActive(false);
            OnHide();
        }

        /// <summary>
        /// Hides the panel without changing the lock or the select marker.
        /// </summary>
        private void OnClickCloseButton(GameObject obj)
        {
            OnHide();
            PlayButonSound();
        }

        private void SetSelect(GameObject obj)
        {
            // Reparenting and zeroing the local position centre the marker on the chosen option.
            mSelect.parent = obj.transform;
            mSelect.localPosition = Vector3.zero;
            mSelect.gameObject.SetActive(true);
        }

        /// <summary>
        /// Every option handler follows the same order: hide and unmask input, play the sound,
        /// start the lock, then mark the option.
        /// </summary>
        private  void OnClickGuaGuaKa(GameObject obj)
        {
            OnHide();
            PlayButonSound();
            // Unlike the other options, this one passes an EFishArrayType as well as the id.
            Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().OpenLockFish(0, EFishArrayType.card);
            SetSelect(mGuaGuaKa);
        }

        private void OnClickJiXieNiao(GameObject obj)
        {
            OnHide();
            PlayButonSound();
            Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().OpenLockFish(24);
            SetSelect(mJiXieNiao);
        }

        private void OnClickZhenTianGu(GameObject obj)
        {
            OnHide();
            PlayButonSound();
            Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().OpenLockFish(23);
            SetSelect(mZhenTianGu);
        }

        private void OnClickCaiHongFengHuang(GameObject obj)
        {
            OnHide();
            PlayButonSound();
            Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().OpenLockFish(21);
            SetSelect(mCaiHongFengHuang);
        }

        private void OnClickJinFengHuang(GameObject obj)
        {
            OnHide();
            PlayButonSound();
            Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().OpenLockFish(19);
            SetSelect(mJinFengHuang);
        }

        private void OnClickJinYing(GameObject obj)
        {
            OnHide();
            PlayButonSound();
            Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().OpenLockFish(20);
            SetSelect(mJinYing);
        }
    }
}
