/*
 * Builds and maintains one seat's cannon entity. Awake binds the given GameObject, resolves the
 * player at that seat, and adds the show and hide components plus the pool or effect components
 * that the current scene calls for. Refresh runs one frame later on a coroutine, and again
 * whenever it is called. It shows the cannon or the hidden view depending on whether the player is
 * in the Work state. Dispose stops the coroutine host and removes every child component before the
 * base disposal.
 */
using System.Collections;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class InGameCannonAwakeSystem : AwakeSystem<InGameCannon, GameObject, EPlayerPosition>
    {
        public override void Awake(InGameCannon self, GameObject gameObject, EPlayerPosition playerPosition)
        {
            self.Awake(gameObject, playerPosition);
        }
    }
    
    [HideInHierarchy]
    public class InGameCannon : Entity
    {
        // 炮显示
        private CannonShow cannonShow;

        private CannonHideComponent hideComponent;
        private AwardPoolComponent AwardPoolComponent;

        private ZhuanPanPoolComponent zhuanPanPoolComponent;
        private GameSceneComponent GameSceneComponent;
        private CoroutineManager coroutineManager;
        public EPlayerPosition PlayerPosition { get; private set; }

        public Transform Transform
        {
            get
            {
                return  GameObject.transform;
            }
        }
        
        public Player Player { get; private set; }

        public void Awake(GameObject gameObject, EPlayerPosition playerPosition)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            PlayerPosition = playerPosition;
            // The player is resolved once by seat, and Refresh reads its state each time it runs.
            this.Player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(playerPosition);

            this.cannonShow = this.AddComponent<CannonShow>();
            this.hideComponent = this.AddComponent<CannonHideComponent>();
            
            GameSceneComponent = Game.Scene.GetComponent<GameSceneComponent>();
            
            // 需要奖励池的广播 才会有奖励池功能
            if (GameSceneComponent.CurrentGameScene == "Fish_Hw_Game")
            {
                this.zhuanPanPoolComponent = this.AddComponent<ZhuanPanPoolComponent>();
            }
            else
            {
                if (GameSceneComponent.isNewBridGame)
                {
                    this.AwardPoolComponent = this.AddComponent<AwardPoolComponent>();
                }
                else
                {
                    this.AddComponent<AwardEffectComponent>();
                }

                this.AddComponent<CoinShowComponent>();
            }
            
            cannonShow.Show();
            // The coroutine host goes on the bound GameObject so that Dispose can stop the
            // deferred refresh.
            coroutineManager = GameObject.AddComponent<ETModel.CoroutineManager>();

            coroutineManager.StartCoroutine(_Refresh());
        }

        IEnumerator _Refresh()
        {
            // Waits one frame before the first Refresh, after the other components added in Awake
            // have set up.
            yield return null;
            Refresh();
        }

        public void Refresh()
        {
            // In the Work state the cannon and its pool are shown, and a Change event is raised on
            // CannonShow. In any other state the hide view shows and the pools hide.
            if (this.Player.PlayerState == EPlayerState.Work)
            {
                hideComponent.Hide();
                cannonShow.Show();
                AwardPoolComponent?.Init();
                zhuanPanPoolComponent?.Init();
                Game.EventSystem.Change(cannonShow);
            }
            else
            {
                hideComponent.Show();
                cannonShow.Hide();
                AwardPoolComponent?.Hide();
                zhuanPanPoolComponent?.Hide();
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            
            // Coroutines stop first so a pending _Refresh cannot run against removed components.
            coroutineManager.StopAllCoroutines();

            // Each child component is removed by type before the base disposal.
            foreach (Component component in this.GetComponents())
            {
                RemoveComponent(component.GetType());
            }
            
            base.Dispose();
        }
    }
}
