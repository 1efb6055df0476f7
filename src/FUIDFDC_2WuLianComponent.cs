/*
 * Builds a full-screen FairyGUI window at sorting order 5. On SetData it shows a one-shot spine
 * animation with a sound and hides the window again 2.5 seconds later.
 */
using System;
using DG.Tweening;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIDFDC_2WuLianComponentAwakeSystem : AwakeSystem<FUIDFDC_2WuLianComponent>
    {
        public override void Awake(FUIDFDC_2WuLianComponent self)
        {
	        self.Awake();
        }
    }
    public class FUIDFDC_2WuLianComponent : WindowComponent
    {
        private FUIDFDC_2WuLian fuiDFDC_2WuLian;

        public void Awake()
        {
	        CreateView();
        }

        public void CreateView()
        {
	        FUIComponent ui = Game.Scene.GetComponent<FUIComponent>();
	        
	        fuiDFDC_2WuLian = FUIDFDC_2WuLian.CreateInstance();
	        fuiDFDC_2WuLian.Name = "DFDC_2WuLian";
	        fuiDFDC_2WuLian.MakeFullScreenAndCenter();
	        Window = fuiDFDC_2WuLian.AddComponent<FUIWindowComponent>();
	        SortingOrder = 5;
	        ui.Add(fuiDFDC_2WuLian, false);
        }

        public void SetData()
        {
	        // SetData returns at once, and the show-and-hide sequence runs on its own without
	        // being awaited.
	        AutoHide().Coroutine();
        }

        private async ETVoid AutoHide()
        {
	        await SlotsHelper.Wait(50);
	        MusicSoundComponent.Instance.PlaySound("sound_dfdc2_wulian");
	        // The skeleton is reinitialized before the non-looping once animation is set on track
	        // 0.
	        fuiDFDC_2WuLian.spine.spineAnimation.Initialize(true);
	        fuiDFDC_2WuLian.spine.spineAnimation.AnimationState.SetAnimation(0, "once", false);
	        ModelLayerAlpha = 0.3f;

	        Show();
	        // Hide runs 2.5 seconds after Show, whatever the animation's length.
	        await SlotsHelper.Wait(2500);
	        Hide();
        }

        public override void Dispose()
        {
	        if (this.IsDisposed)
	        {
		        return;
	        }
	        base.Dispose();
	        
	        fuiDFDC_2WuLian.Dispose();
	        fuiDFDC_2WuLian = null;
        }
	}
}
