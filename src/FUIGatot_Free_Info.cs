/*
 * Wraps the Gatot_Free_Info layout as an ET component. It binds a remaining-count text field, a
 * nested total-rate item, five movie clips and five scale transitions. The factories produce the
 * FairyGUI object and ComponentFactory.Create runs the AwakeSystem, which calls Awake to look up
 * each child by name. Dispose unregisters the object, disposes the nested item and clears the
 * fields.
 */
using System;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGatot_Free_InfoAwakeSystem : AwakeSystem<FUIGatot_Free_Info, GObject>
	{
		public override void Awake(FUIGatot_Free_Info self, GObject go)
		{
			// Forwards the object given to ComponentFactory.Create into the instance Awake.
			self.Awake(go);
		}
	}
	// 自动生成，禁止手动修改
	public sealed class FUIGatot_Free_Info: FUI
	{
		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "Gatot_Free_Info";
		public GComponent self;
		public GTextField Free_Residue;
		public FUIItem_Gatot_TotalRate Total_Rate;
		public GMovieClip Movie_1;
		public GMovieClip Movie_2;
		public GMovieClip Movie_3;
		public GMovieClip Movie_4;
		public GMovieClip Movie_5;
		public Transition playScale;
		public Transition playScale_1;
		public Transition playScale_2;
		public Transition playScale_3;
		public Transition playScale_4;

		private static GObject CreateGObject()
		{
    		return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGatot_Free_Info CreateInstance()
		{
			return ComponentFactory.Create<FUIGatot_Free_Info, GObject>( CreateGObject());
		}

		public static async ETModel.ETTask<FUIGatot_Free_Info> CreateInstanceAsync(Entity domain)
		{
    		// The completion source turns FairyGUI's callback into an awaitable, and the result is
    		// set only once the object exists.
    		ETTaskCompletionSource<FUIGatot_Free_Info> tcs = new ETTaskCompletionSource<FUIGatot_Free_Info>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIGatot_Free_Info, GObject>(go));
				return;
			} );
			return await tcs.Task;
		}
		public static FUIGatot_Free_Info Create(GObject go)
		{
			return ComponentFactory.Create<FUIGatot_Free_Info, GObject>( go);
		}
		public static FUIGatot_Free_Info GetFromPool(GObject go)
        {
            // A hit returns the existing wrapper, and a miss creates one; either way it is flagged
            // as pooled.
            FUIGatot_Free_Info fui = GObjectHelper.Get<FUIGatot_Free_Info>(go);
            if (fui == null)
            {
                fui = ComponentFactory.Create<FUIGatot_Free_Info, GObject>(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
        }
		
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{ 
				return;
			}
			this.GObject = go;
			// 如果没有设置Name，那么就用Id代替
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			// The cast requires a GComponent and throws for any other object type.
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				this.Free_Residue = (FairyGUI.GTextField)com.GetChild("Free_Residue");
				// Total_Rate is a separate wrapper component with its own Awake, so it must be
				// disposed on its own.
				this.Total_Rate = FUIItem_Gatot_TotalRate.Create(com.GetChild("Total_Rate"));
				// The five clips are looked up by exact child name and cast, so a child of another
				// type throws.
				this.Movie_1 = (FairyGUI.GMovieClip)com.GetChild("Movie_1");
				this.Movie_2 = (FairyGUI.GMovieClip)com.GetChild("Movie_2");
				this.Movie_3 = (FairyGUI.GMovieClip)com.GetChild("Movie_3");
				this.Movie_4 = (FairyGUI.GMovieClip)com.GetChild("Movie_4");
				this.Movie_5 = (FairyGUI.GMovieClip)com.GetChild("Movie_5");
				// The five transitions are fetched by name from the same component, playScale
				// followed by playScale_1 through playScale_4.
				this.playScale = com.GetTransition("playScale");
				this.playScale_1 = com.GetTransition("playScale_1");
				this.playScale_2 = com.GetTransition("playScale_2");
				this.playScale_3 = com.GetTransition("playScale_3");
				this.playScale_4 = com.GetTransition("playScale_4");
			}
			else
			{ 
				return;
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			// Base disposal runs first, and the unregistering and field clearing follow it.
			base.Dispose();
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.Free_Residue = null;
			// The nested wrapper is disposed before its field is cleared.
			this.Total_Rate.Dispose();
			this.Total_Rate = null;
			this.Movie_1 = null;
			this.Movie_2 = null;
			this.Movie_3 = null;
			this.Movie_4 = null;
			this.Movie_5 = null;
			this.playScale = null;
			this.playScale_1 = null;
			this.playScale_2 = null;
			this.playScale_3 = null;
			this.playScale_4 = null;
		}
	}
}
