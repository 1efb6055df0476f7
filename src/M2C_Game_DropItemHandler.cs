/*
 * Plays item drops on the goods display and the slots drop display, each only if it is present.
 * Each call gets the Items of its own MessageHelper.Clone result. Unlike most handlers here, it
 * runs without the table-entry check.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_Game_DropItemHandler : AMHandler<M2C_Game_DropItem>
    {
        protected override ETTask Run(Session session, M2C_Game_DropItem message)
        {
           Game.Scene.GetComponent<ShowGoodsItemsComponent>()?.PlayDropGood(MessageHelper.Clone(message).Items);
            Game.Scene.GetComponent<FUISlots_DropGoodsComponent>()?.PlayDrop(MessageHelper.Clone(message).Items);
            return ETTask.CompletedTask;
        }
    }
}
