/*
 * Controls the broke panel found under a CannonShow. Awake finds its children, adds a
 * CoroutineManager and hides the panel, and the change system hides it again through Init.
 * PlayShow, when the panel is not already active, shows the top and tip, counts down from 10 at
 * one-second steps, and then swaps the countdown for the get element. RefreshBrokeTip hides the
 * panel once the user's NGold reaches the minimum cannon rate or JjjRemainedNum drops to zero or
 * below. Dispose stops the countdown before the base disposal.
 */
using ETModel;
using System.Collections;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class UserBrokeComponentAwakeSystem : AwakeSystem<UserBrokeComponent>
    {
        public override void Awake(UserBrokeComponent self)
        {
            self.Awake();
        }
    }

    [ObjectSystem]
    public class UserBrokeComponentChangeSystem : ChangeSystem<UserBrokeComponent>
    {
        public override void Change(UserBrokeComponent self)
        {
            self.Init();
        }
    }

    [HideInHierarchy]
    public class UserBrokeComponent : Component
    {
        Transform trans;
        UISprite tip;
        GameObject top;
        GameObject count_down;
        GameObject get;

        UILabel count_down_label;

        CoroutineManager coroutineManager;

        UILabel get_label;

        public void Awake()
        {
            GameObject = GetParent<CannonShow>().Transform.Find("broke").gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;

            trans = GameObject.transform;

            coroutineManager = GameObject.AddComponent<CoroutineManager>();

            tip = trans.Find("tip").GetComponent<UISprite>();

            top = trans.Find("top").gameObject;

            count_down = trans.Find("top/count_down").gameObject;
            get = trans.Find("top/get").gameObject;
            get_label = get.transform.Find("Label").GetComponent<UILabel>();

            count_down_label = count_down.transform.Find("Label").GetComponent<UILabel>();
            GameObject.SetActive(false);
        }

        public void Init()
        {
            GameObject.SetActive(false);
        }

        public void PlayShow()
        {
            // Checking activeSelf keeps a second call from starting another countdown while one is
            // showing.
            if (!GameObject.activeSelf)
            {
                top.SetActive(true);
                tip.gameObject.SetActive(true);
                count_down.SetActive(true);
                get.SetActive(false);
                GameObject.SetActive(true);
                coroutineManager.StartCoroutine(CountDown());
            }
        }

        private IEnumerator CountDown()
        {
            // Shows 10 down to 1, waiting one second after each, so PlayOver runs after about 10
            // seconds.
            for (int i = 10; i > 0; i--)
            {
                count_down_label.text = TipLanguageId.ReliefCountDown(i);
                yield return new WaitForSeconds(1);
            }

            PlayOver();
        }

        private void PlayOver()
        {
            get.SetActive(true);
            count_down.SetActive(false);
        }

        private void OnClickGetButton(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
        }
        
        public void RefreshBrokeTip()
        {
            // The panel closes if the user can afford the cheapest cannon again, or has no
            // JjjRemainedNum left. For example, NGold at or above GetMinCannonRate() hides it even
            // with uses remaining.
            if (UserInfoComponent.Instance.UserInfo.NGold >= Game.Scene.GetComponent<FishConfigComponent>().GetMinCannonRate()
                || UserInfoComponent.Instance.UserInfo.JjjRemainedNum <= 0)
            {
                GameObject.SetActive(false);
            }
        }

        public override void Dispose()
        {
            // The IsDisposed check stops a repeat Dispose from touching the coroutine manager a
            // second time.
            if (IsDisposed)
                return;
            coroutineManager.StopAllCoroutines();
            base.Dispose();
        }
    }
}
