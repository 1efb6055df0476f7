/*
 * Builds the in-game room info overlay by loading a prefab from the room info bundle,
 * instantiating it and wiring a room number label plus chat, golden wealth and collect key
 * buttons. Awake does all setup in one pass, so every child path it looks up must exist in the
 * prefab. A button click plays the click sound, hides the cannon rate selector if one is attached
 * to the scene, and shows the matching FUI component. Pressing a button also writes the press
 * state into FishInputComponent.InputMask. Other code toggles the three indicator objects through
 * the public refresh methods.
 */
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class InGameRoomInfoComponentAwakeSystem : AwakeSystem<InGameRoomInfoComponent>
    {
        public override void Awake(InGameRoomInfoComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// Owns the instantiated overlay through the inherited GameObject; the ComponentView added in
    /// Awake links the scene object back to this component.
    /// </summary>
    public class InGameRoomInfoComponent : Component
    {
        UILabel roomIdLabel;
        GameObject chatButton;
        GameObject goldenWealth_Button;
        GameObject collectKey_Button;
        GameObject chatNum;
        GameObject collectKey_RedDot;
        GameObject redPacker;
        UIWidget widget_chat;
        UIWidget widget_goldenWealth;
        UIWidget widget_collectKey;
        Spine.Unity.SkeletonAnimation goldenWealth_Spine;
        /// <summary>
        /// Lookups run before SetData and before the SetActive calls, because those steps
        /// dereference the cached fields.
        /// </summary>
        public void Awake()
        {
            GameObject gameObject = ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().GetAsset(
                FishHelper.FishInGameRoomInfoBundleName, "ui_ingame_roomInfo") as GameObject;

            GameObject = UnityEngine.Object.Instantiate(gameObject);
            GameObject.AddComponent<ComponentView>().Component = this;
            GameObject.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.RoomInfo;
            widget_chat = GameObject.transform.Find("chat").GetComponent<UIWidget>();
            widget_goldenWealth = GameObject.transform.Find("goldWealth").GetComponent<UIWidget>();
            widget_collectKey = GameObject.transform.Find("collectKey").GetComponent<UIWidget>();
            roomIdLabel = GameObject.transform.Find("roomIdText").GetComponent<UILabel>();
            chatButton = GameObject.transform.Find("chat/chat_button").gameObject;
            chatNum = GameObject.transform.Find("chat/chat_num").gameObject;
            goldenWealth_Button = GameObject.transform.Find("goldWealth/button").gameObject;
            collectKey_Button = GameObject.transform.Find("collectKey/button").gameObject;
            collectKey_RedDot = GameObject.transform.Find("collectKey/redDot").gameObject;
            redPacker = GameObject.transform.Find("chat/redPacker").gameObject;
            goldenWealth_Spine = goldenWealth_Button.GetComponent<Spine.Unity.SkeletonAnimation>();
            // The press callback sets InputMask to true on press-down and false on release, so the
            // mask lasts exactly as long as the button is held.
            ExtUIEventListener.Get(chatButton).onClick = OnClickChatButton;
            ExtUIEventListener.Get(chatButton).onPress = delegate (GameObject obj, bool state)
             {
                 Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
             };
            ExtUIEventListener.Get(goldenWealth_Button).onClick = OnClickGoldenWealthButton;
            ExtUIEventListener.Get(goldenWealth_Button).onPress = delegate (GameObject obj, bool state)
            {
                Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
            };

            ExtUIEventListener.Get(collectKey_Button).onClick = OnClickCollectKeyButton;
            ExtUIEventListener.Get(collectKey_Button).onPress = delegate (GameObject obj, bool state)
            {
                Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
            };
            // Fills the label once; the table name is not refreshed later in this class.
            SetData();
            // Both indicators start hidden until RefrshRedDotState or RefreshRedPackerRedDotState
            // turns them on.
            chatNum.SetActive(false);
            redPacker.SetActive(false);
            // Right anchors are pushed in by the safe-area x offset; for example, a safeArea.x of
            // 44 gives an offset of 144.
            widget_chat.rightAnchor.Set(0, 100 + Screen.safeArea.x);
            widget_goldenWealth.rightAnchor.Set(0, 100 + Screen.safeArea.x);
            widget_collectKey.rightAnchor.Set(0, 100 + Screen.safeArea.x);
            // The button's spine draws through a MeshRenderer rather than the panel, so it is
            // given the same sorting order as the panel.
            goldenWealth_Button.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.RoomInfo;
            // The golden wealth button appears only when the scene flag is set and the room type
            // is not Normal; in that case its spine is initialized and "animation" loops on track
            // 0.
            if (Game.Scene.GetComponent<GameSceneComponent>().isNewBridGameContainHw)
            {
                if (RoomHelper.CurrentRoomType == ERoomType.Normal)
                {
                    goldenWealth_Button.gameObject.SetActive(false);
                }
                else
                {
                    goldenWealth_Button.gameObject.SetActive(true);
                    goldenWealth_Spine.Initialize(false);
                    goldenWealth_Spine.state.SetAnimation(0, "animation", true);
                }
            }
            else
            {
                goldenWealth_Button.gameObject.SetActive(false);
                // With the golden wealth button gone, collect key moves to offset 180 +
                // safeArea.x, for example 224 when safeArea.x is 44.
                widget_collectKey.rightAnchor.Set(0, 180 + Screen.safeArea.x);
            }
            // Seeds the collect key dot from the activity state current at creation; later changes
            // arrive through RefrshCollectKeyRedDotState.
            RefrshCollectKeyRedDotState(ActivityInfoComponent.Instance.IsCollecyKeyRedDot());
        }

        private void SetData()
        {
            roomIdLabel.text = "NO:" + Game.Scene.GetComponent<RoomTableComponent>().CurrentTableName;
        }

        public void OnClickChatButton(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // The null-conditional call skips hiding when no CannonRateSelectComponent exists,
            // while the chat component is assumed to be present.
            Game.Scene.GetComponent<CannonRateSelectComponent>()?.OnHide();
            Game.Scene.GetComponent<FUIChatComponent>().Show();
        }

        public void OnClickGoldenWealthButton(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<CannonRateSelectComponent>()?.OnHide();
            Game.Scene.GetComponent<FUIGoldenWealthMainComponent>().Show();
        }

        public void OnClickCollectKeyButton(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<CannonRateSelectComponent>()?.OnHide();
            Game.Scene.GetComponent<FUICollectKeyMainComponent>().Show();
        }

        /// <summary>
        /// The three refresh methods only toggle visibility and keep no state of their own, so a
        /// repeated call with the same value has no further effect.
        /// </summary>
        public void RefrshCollectKeyRedDotState(bool isHave)
        {
            collectKey_RedDot.SetActive(isHave);
        }

        public void RefrshRedDotState(bool isHave)
        {
            chatNum.SetActive(isHave);
        }
        public void RefreshRedPackerRedDotState(bool isHaveRedPacker)
        {
            redPacker.SetActive(isHaveRedPacker);
        }

        public override void Dispose()
        {
            // The guard makes a second Dispose a no-op.
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
        }
    }
}
