/*
 * Static UI setup helpers: one closes every FairyGUI window along with the modal-layer and
 * window-queue components. Two presets set the GRoot content scale factor and store scale and
 * chat-placement vectors for other code to read.
 */
using ETModel;
using FairyGUI;
using UnityEngine;
using Define = ETModel.Define;

namespace ETHotfix
{
	/// <summary>
	/// Fairy之FUI
	/// </summary>
	public static class FUIHelper
	{

		public static Vector2 Scale { get; private set; }
		public static Vector2 ChatScale { get; private set; }
		public static Vector2 ChatPos { get; private set; }

		/// <summary>
		/// 关闭所有窗体
		/// </summary>
		public static void CloseAllWindows()
		{
			GRoot.inst.CloseAllWindows();
			// Both components are looked up with ?. so the call still works when the scene lacks
			// either one.
			Game.Scene.GetComponent<ModalLayerComponent>()?.HideAll();
			Game.Scene.GetComponent<WindowQueueComponent>()?.HideAll();
		}
		
		public static void SetContentScaleFactor_1625X750()
		{
			Scale = Vector2.one;
			ChatScale = new Vector2(0.55f, 0.55f);
			ChatPos = new Vector2(0, 240);
			
			if (Define.IsPadAdaptation)
			{
				// The 750 design height is matched to the screen height, and the width follows
				// from it.
				GRoot.inst.SetContentScaleFactor(1712, 750, UIContentScaler.ScreenMatchMode.MatchHeight);
			}
			else
			{
				GRoot.inst.SetContentScaleFactor(1712, 750, UIContentScaler.ScreenMatchMode.MatchHeight);
			}
		}

		public static void SetContentScaleFactor_1280X720()
		{
			Scale = new Vector2(1, 0.96f);
			ChatScale= new Vector2(0.65f, 0.65f);
			ChatPos= new Vector2(0, 230);
			
			if (Define.IsPadAdaptation)
			{
				GRoot.inst.SetContentScaleFactor(1280, 720, UIContentScaler.ScreenMatchMode.MatchHeight);
			}
			else
			{
				GRoot.inst.SetContentScaleFactor(1280, 720, UIContentScaler.ScreenMatchMode.MatchHeight);
			}
		}
		
	}
}
