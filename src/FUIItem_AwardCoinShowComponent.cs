/*
 * Drives the coin animation inside the award effect. Awake gathers the children that belong to the
 * coins group, and Reset puts them back at the origin and hides the effect parts. PlayGuang starts
 * the glow, star and coin jump tweens, and PlayCoinFly moves the coins to a target point, then
 * tells FUIAwardEffectComponent to hide. Reset must run before each play so that every coin starts
 * from the zero position its tween starts from.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_AwardCoinShowComponentAwakeSystem : AwakeSystem<FUIItem_AwardCoinShowComponent, FUIItem_AwardCoinShow>
    {
        public override void Awake(FUIItem_AwardCoinShowComponent self,FUIItem_AwardCoinShow a)
        {
            self.Awake(a);
        }
    }
    public class FUIItem_AwardCoinShowComponent : Component
    {
        private FUIItem_AwardCoinShow main;
        private List<FUIItem_AwardCoin> item_List;

        public void Awake(FUIItem_AwardCoinShow item_AwardCoinShow)
        {
            item_List = new List<FUIItem_AwardCoin>();
            main = item_AwardCoinShow;
            for (int i = 0; i < main.self.numChildren; i++)
            {
                // Only children whose group is the coins group are wrapped, in child order.
                if (main.self.GetChildAt(i).group == main.coins)
                {
                    item_List.Add(FUIItem_AwardCoin.Create(main.self.GetChildAt(i)));
                }
            }
        }

        public void Reset()
        {
            main.star.visible = false;
            main.coins.visible = false;
            main.guang.visible = false;
            main.guang.scale = Vector2.one;
            for (int i = 0; i < item_List.Count; i++)
            {
                item_List[i].item.xy = Vector2.zero;
                item_List[i].Visible = true;
            }

        }

        public void PlayGuang()
        {
            main.guang.visible = true;
            main.guang_tween.Play();
            this.PlayStar();
        }
        private void PlayStar()
        {
            main.star.visible = true;
            main.coins.visible = true;
            
            main.star_tween.Play();
            for (int i = 0; i < item_List.Count; i++)
            {
                item_List[i].jump.Play();
            }
        }
        public async ETVoid PlayCoinFly(GObject Gobject, Vector2 pos)
        {
            HideItem().Coroutine();        
            for(int i=0;i< item_List.Count; i++)
            {
               // The target point is converted into the coin's coordinate space before the coin is
               // tweened to it from zero.
               Vector2 newpos= Gobject.TransformPoint(pos,item_List[i].item);
                item_List[i].item.SetPivot(0, 0);
                GTween.To(Vector2.zero, newpos, 0.40f).SetTarget(item_List[i].item, FairyGUI.TweenPropType.XY).SetEase(FairyGUI.EaseType.Linear).SetIgnoreEngineTimeScale(true);
                // Coins start 15 ms apart and each tween lasts 400 ms, so coin i arrives at about
                // 400 + 15i ms.
                await ETModel.TimerComponent.Instance.WaitAsync(15);
            }
            // With 10 coins, the loop takes about 150 ms, so the sound plays around 485 ms in and
            // AnimEnd fires around 735 ms.
            await ETModel.TimerComponent.Instance.WaitAsync(335);
            MusicSoundComponent.Instance.PlaySound("sound_gold_get");
            await ETModel.TimerComponent.Instance.WaitAsync(250);
            Game.Scene.GetComponent<FUIAwardEffectComponent>()?.AnimEnd();

        }

        public async ETVoid HideItem()
        {
            // Hiding starts 400 ms in and is staggered by the same 15 ms, so each coin vanishes at
            // about the time its tween ends.
            await ETModel.TimerComponent.Instance.WaitAsync(400);
            for(int i=0;i< item_List.Count; i++)
            {
                item_List[i].Visible = false;
                await ETModel.TimerComponent.Instance.WaitAsync(15);
            }
        }
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            for (int i = 0; i < item_List.Count; i++)
            {
                item_List[i].Dispose();
            }
            this.item_List = null;
            base.Dispose();
        }
    }
}
