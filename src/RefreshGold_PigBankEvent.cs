/*
 * Handles the RefreshGold event for the pig-bank screen: gold changes that do not come from the
 * table are scaled by GoldHelper.GoldRate and added to the pig-bank main UI, if it exists.
 */
using DG.Tweening;
using ETModel;
using FairyGUI;
using UnityEngine;
using Object = UnityEngine.Object;

namespace ETHotfix
{
    [Event("RefreshGold")]
    public class RefreshGold_PigBankEvent : AEvent<long ,bool>
    {
        public override void Run(long goldNum,bool isFromTable)
        {
            if (!isFromTable)
            {
                Game.Scene.GetComponent<FUIPigBankMainComponent>()?.AddGold(goldNum*GoldHelper.GoldRate);     
            }
        }
    }
}
