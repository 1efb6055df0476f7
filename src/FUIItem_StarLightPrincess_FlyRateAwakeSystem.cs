/*
 * Registers the awake system that forwards a GObject from ComponentFactory.Create to the Awake
 * method of FUIItem_StarLightPrincess_FlyRate.
 */
using ETModel;
using ETHotfix;
using UnityEngine;
using FairyGUI;
using FUtility;


namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_StarLightPrincess_FlyRateAwakeSystem : AwakeSystem<FUIItem_StarLightPrincess_FlyRate, FairyGUI.GObject>
    {
        public override void Awake(FUIItem_StarLightPrincess_FlyRate self, FairyGUI.GObject go) { self.Awake(go); }
    }
}
