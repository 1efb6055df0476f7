/*
 * Wraps a FairyGUI button as an ET component, binding its button_state controller and two text
 * fields by child name. The [ObjectSystem] AwakeSystem forwards the awake event to Awake. Awake
 * records the GObject, registers the pair with GObjectHelper so GetFromPool can find it again, and
 * fills the fields. Dispose removes that registration and drops the references.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBetButtonAwakeSystem : AwakeSystem<FUIBetButton, GObject>
	{
		public override void Awake(FUIBetButton self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIBetButton:FUI
	{
		public GButton self;
		//---------组件UIAttributeGenerator-----
		public Controller button_state;
		public GTextField score_text;
		public GTextField rate_text;
		//---------------------------------
		public static FUIBetButton Create(GObject go)
		{
			return ComponentFactory.Create<FUIBetButton,GObject>(go);
		}
		/// <summary>
		/// Reuses the wrapper already registered for go if there is one, otherwise builds a new
		/// one; either way the result is flagged as pool-sourced.
		/// </summary>
		public static FUIBetButton GetFromPool(GObject go)
		{
			var fui= GObjectHelper.Get<FUIBetButton>(go);
			if (fui == null)
			{
			    fui = Create(go);
			}
            fui.isFromFGUIPool = true;
            return fui;
		}
		public void Awake(GObject go)
		{
            if (go == null)
            {
            	return;
            }
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			self = (GButton)go;
			GObjectHelper.Add(self,this);
			var com = go.asCom;
			if (com != null)
			{
				//----------组件UIAttributeGenerator------- 
				button_state = com.GetController("button_state");
				score_text = (FairyGUI.GTextField)com.GetChild("score_text");
				rate_text = (FairyGUI.GTextField)com.GetChild("rate_text");
				//----------------------------------------
			}
		}
		public override void Dispose()
		{
			if(this.IsDisposed)
			    return;
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			//----------组件NUIAttributeGenerator------- 
			button_state = null;
			score_text = null;
			rate_text = null;
			//----------------------------------------
		}
	}
}
