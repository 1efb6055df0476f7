/*
 * Creates the lock-target selection panel from a bundled prefab and lets the player pick which
 * bird or group the self cannon locks onto. Awake finds each option by child name and binds one
 * click handler per option in BindEvent. OnShow sets the input mask, then waits a frame and places
 * the panel by the player's seat. Each option click hides the panel, plays a sound, calls
 * OpenLockFish, and moves the select marker under the chosen option. Cancel closes an open lock
 * and hides the marker.
 */
using ETModel;
using System.Collections;
using UnityEngine;

namespace ETHotfix
{
    [HideInHierarchy]
    public class UILockSkillSelectFourBeastComponent : Component
    {
        /// <summary>
        /// 飞起来的几种鸟
        /// </summary>
        GameObject mJiXieNiao, mFenHongHe, mBingFengHuang, mLaoYing, mSanYuan, mSiXi, mShenShou;
        /// <summary>
        /// 陆上的神器
        /// </summary>
        GameObject mZhenTianGu, mCaiHongFengHuang, mJinFengHuang, mJinYing;
        /// <summary>
        /// 隐藏关闭个选项栏
        /// </summary>
        GameObject mCancel, mClose;
        /// <summary>
        /// 左右背景
        /// </summary>
        GameObject mBg, mBg1;

        /// <summary>
        /// Moved under whichever option was picked last, so it marks the current lock target.
        /// Cancel hides it.
        /// </summary>
        Transform mSelect;
        Transform child;
        /// <summary>
        /// Added to the panel's GameObject in Awake and used to run SetPos one frame after OnShow.
        /// </summary>
        public CoroutineManager CoroutineManager { get; private set; }

        /// <summary>
        /// 根据座位决定面板位置
        /// </summary>
        GameObject pos_1, pos_2;
        public void Awake()
        {
            var mResourcesComponent = Game.Scene.GetComponent<ResourcesComponent>();
            // The prefab comes from FishHelper.LockSkillBundleName, so that bundle must already be
            // loaded in ResourcesComponent.
            GameObject prefab = mResourcesComponent.GetAsset(FishHelper.LockSkillBundleName, "ui_lock_skill_select_fourBeast") as GameObject;
            GameObject = UnityEngine.Object.Instantiate(prefab);

            GameObject.AddComponent<ComponentView>().Component = this;
            // Runs before the child lookups because it only needs GameObject. The panel therefore
            // starts hidden with InputMask cleared.
            OnHide();
            child = GameObject.transform.Find("child");

            // Options are found by child names such as "type8". Which fish each one locks is
            // decided by its click handler, e.g. type8 calls OpenLockFish with X_jixieniao.
            mJiXieNiao = child.Find("type8").gameObject;
            mFenHongHe = child.Find("type1").gameObject;
            mBingFengHuang = child.Find("type2").gameObject;
            mLaoYing = child.Find("type3").gameObject;
            mSanYuan = child.Find("type6").gameObject;

            mSiXi = child.Find("type7").gameObject;
            mShenShou = child.Find("type11").gameObject;
            mZhenTianGu = child.Find("type9").gameObject;
            mCaiHongFengHuang = child.Find("type10").gameObject;
            mJinFengHuang = child.Find("type4").gameObject;
            mJinYing = child.Find("type5").gameObject;

            mCancel = child.Find("type12").gameObject;
            // The "block" object closes the panel without changing the lock or the marker.
            mClose = child.Find("block").gameObject;
            mBg = child.Find("bg").gameObject;
            mBg1 = child.Find("bg (1)").gameObject;

            mSelect = child.Find("select");
            child.Find("Label").GetComponent<UILabel>().text = GameLanguageId.ChoseLockBrid;

            pos_1 = GameObject.transform.Find("pos_1").gameObject;
            pos_2 = GameObject.transform.Find("pos_2").gameObject;
            CoroutineManager = GameObject.AddComponent<CoroutineManager>();
            GameObject.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.SkillSelect;
            // Must come after every lookup above, because each binding uses the object found
            // there.
            BindEvent();
        }

        void BindEvent()
        {
            // Assigns onClick rather than adding to it, so binding again replaces each handler
            // instead of stacking them.
            ExtUIEventListener.Get(mClose).onClick = OnClickCloseButton;
            ExtUIEventListener.Get(mCancel).onClick = OnClickCancel;
            ExtUIEventListener.Get(mJiXieNiao).onClick = OnClickJiXieNiao;
            ExtUIEventListener.Get(mZhenTianGu).onClick = OnClickZhenTianGu;
            ExtUIEventListener.Get(mCaiHongFengHuang).onClick = OnClickCaiHongFengHuang;
            ExtUIEventListener.Get(mJinFengHuang).onClick = OnClickJinFengHuang;
            ExtUIEventListener.Get(mJinYing).onClick = OnClickJinYing;
            ExtUIEventListener.Get(mFenHongHe).onClick = OnClickFenHongHe;
            ExtUIEventListener.Get(mBingFengHuang).onClick = OnClickBingFengHuang;
            ExtUIEventListener.Get(mLaoYing).onClick = OnClickLaoYing;
            ExtUIEventListener.Get(mSanYuan).onClick = OnClickSanYuan;
            ExtUIEventListener.Get(mSiXi).onClick = OnClickSiXi;
            ExtUIEventListener.Get(mShenShou).onClick = OnClickShenShou;
        }


        public void OnShow()
        {
            FishInputComponent mUIInputComponent = Game.Scene.GetComponent<FishInputComponent>();
            // Sets the input mask while the panel is open. OnHide, which every button path
            // reaches, clears it again.
            if (mUIInputComponent != null)
                mUIInputComponent.InputMask = true;
            // The contents stay hidden until SetPos has moved them into place on the next frame.
            child.gameObject.SetActive(false);
            GameObject.SetActive(true);
            CoroutineManager.StartCoroutine(SetPos());
        }

        public IEnumerator SetPos()
        {
            // Waits one frame before reading the seat and moving the contents.
            yield return null;
            //外部保证能够运行到这个位置
            child.gameObject.SetActive(true);
            // Seat example: a player at right_up gets the pos_1 spot with mBg. Any seat outside
            // the two named here gets pos_2 with mBg1.
            var pos = Game.Scene.GetComponent<PlayerComponent>().SelfPos;
            // left_bottom and right_up share the pos_1 layout with the mBg background. Every other
            // seat uses pos_2 with mBg1. Exactly one background is active at a time.
            if (pos == EPlayerPosition.left_bottom || pos == EPlayerPosition.right_up)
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
            // Skips the mask when there is no FishInputComponent, but always deactivates the
            // panel.
            FishInputComponent mUIInputComponent = Game.Scene.GetComponent<FishInputComponent>();
            if (mUIInputComponent != null)
                mUIInputComponent.InputMask = false;
            GameObject.SetActive(false);
        }

        void PlayButonSound()
        {
            MusicSoundComponent.Instance.PlaySound("sound_uibutton_click", 1);
        }

        void OnClickCancel(GameObject obj)
        {
            PlayButonSound();

            // Closes the lock only when one is open, then hides the marker whether or not a lock
            // was open.
            if (Game.Scene.GetComponent<PlayerComponent>().Self.InfoInGameUser.IsLockSkillOpen)
                Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().CloseLockFish();
            mSelect.gameObject.SetActive(false);
            OnHide();
        }


        /// <summary>
        /// Closes the panel only. The current lock and marker stay as they are.
        /// </summary>
        void OnClickCloseButton(GameObject obj)
        {
            OnHide();
            PlayButonSound();
        }

        void SetSelect(GameObject obj)
        {
            // Reparenting makes the marker follow the chosen option. A zero local position centres
            // it on that option.
            mSelect.parent = obj.transform;
            mSelect.localPosition = Vector3.zero;
            mSelect.gameObject.SetActive(true);
        }

        void OnClickJiXieNiao(GameObject obj)
        {
            // Each option handler uses the same order: hide, sound, request the lock, then move
            // the marker. Locks by a single fish type with no array type.
            OnHide();
            PlayButonSound();
            Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().OpenLockFish((int)EFishType.X_jixieniao, EFishArrayType.none);
            SetSelect(mJiXieNiao);
        }

        void OnClickZhenTianGu(GameObject obj)
        {
            OnHide();
            PlayButonSound();
            Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().OpenLockFish((int)EFishType.X_zhentiangu, EFishArrayType.none);
            SetSelect(mZhenTianGu);
        }

        void OnClickCaiHongFengHuang(GameObject obj)
        {
            OnHide();
            PlayButonSound();
            Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().OpenLockFish((int)EFishType.Y_caihongfenghuang, EFishArrayType.none);
            SetSelect(mCaiHongFengHuang);
        }

        void OnClickJinFengHuang(GameObject obj)
        {
            OnHide();
            PlayButonSound();
            Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().OpenLockFish((int)EFishType.Y_jinfengghuang, EFishArrayType.none);
            SetSelect(mJinFengHuang);
        }

        void OnClickJinYing(GameObject obj)
        {
            OnHide();
            PlayButonSound();
            Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().OpenLockFish((int)EFishType.Y_jinying, EFishArrayType.none);
            SetSelect(mJinYing);
        }

        void OnClickFenHongHe(GameObject obj)
        {
            OnHide();
            PlayButonSound();
            Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().OpenLockFish((int)EFishType.Z_Fenhonghe, EFishArrayType.none);
            SetSelect(mFenHongHe);
        }

        void OnClickBingFengHuang(GameObject obj)
        {
            OnHide();
            PlayButonSound();
            Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().OpenLockFish((int)EFishType.Z_Bingfenghuang, EFishArrayType.none);
            SetSelect(mBingFengHuang);
        }

        void OnClickLaoYing(GameObject obj)
        {
            OnHide();
            PlayButonSound();
            Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().OpenLockFish((int)EFishType.Z_lao, EFishArrayType.none);
            SetSelect(mLaoYing);
        }

        void OnClickSanYuan(GameObject obj)
        {
            OnHide();
            PlayButonSound();
            // Group options pass 0 as the fish type and select by array type instead. This one
            // uses EFishArrayType.sy.
            Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().OpenLockFish(0, EFishArrayType.sy);
            SetSelect(mSanYuan);
        }

        void OnClickSiXi(GameObject obj)
        {
            OnHide();
            PlayButonSound();
            // Same group form as SanYuan, with EFishArrayType.sx.
            Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().OpenLockFish(0, EFishArrayType.sx);
            SetSelect(mSiXi);
        }

        void OnClickShenShou(GameObject obj)
        {
            // Single-type lock for Z_shenshou, which is the "type11" option.
            OnHide();
            PlayButonSound();
            Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().OpenLockFish((int)EFishType.Z_shenshou, EFishArrayType.none);
            SetSelect(mShenShou);
        }

    }
}
