/*
 * Binds the Mahjong_WinCloumn component from the Slots_Mahjong@MahjongGame package: six
 * FUIItem_Mahjong_Win wrappers, Item_5 down to Item_0. FUIMahjong_Win creates five of these
 * through Create. Once awakened, each column wraps its own six children and registers itself with
 * GObjectHelper. Dispose ends that chain by unregistering the column and disposing each item
 * wrapper, so a parent disposing a column tears down its whole subtree.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMahjong_WinCloumnAwakeSystem : AwakeSystem<FUIMahjong_WinCloumn, GObject>
	{
		public override void Awake(FUIMahjong_WinCloumn self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIMahjong_WinCloumn:FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Mahjong_WinCloumn";
		public GComponent self;
		//---------组件UIAttributeGenerator-----
		public FUIItem_Mahjong_Win Item_5;
		public FUIItem_Mahjong_Win Item_4;
		public FUIItem_Mahjong_Win Item_3;
		public FUIItem_Mahjong_Win Item_2;
		public FUIItem_Mahjong_Win Item_1;
		public FUIItem_Mahjong_Win Item_0;
		//---------------------------------
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		public static FUIMahjong_WinCloumn CreateInstance()
		{
			return ComponentFactory.Create<FUIMahjong_WinCloumn,GObject>(CreateGObject());
		}
		/// <summary>
		/// Delivers the wrapper through the task once FairyGUI's asynchronous creation calls back,
		/// rather than returning it directly.
		/// </summary>
		public static ETModel.ETTask<FUIMahjong_WinCloumn> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource < FUIMahjong_WinCloumn> tcs = new ETTaskCompletionSource< FUIMahjong_WinCloumn>();
			CreateGObjectAsync(go=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMahjong_WinCloumn,GObject>(go));
			});
			return tcs.Task;
		}
		/// <summary>
		/// Wraps an existing object; this is the path FUIMahjong_Win uses for each of its columns.
		/// </summary>
		public static FUIMahjong_WinCloumn Create(GObject go)
		{
			return ComponentFactory.Create<FUIMahjong_WinCloumn,GObject>(go);
		}
		public static FUIMahjong_WinCloumn GetFromPool(GObject go)
		{
			var fui= GObjectHelper.Get<FUIMahjong_WinCloumn>(go);
			if (fui == null)
			{
			    fui = Create(go);
			}
            fui.isFromFGUIPool = true;
            return fui;
		}
		public void Awake(GObject go)
		{
            // FUIMahjong_Win passes null here when a named column is missing, so this early return
            // leaves the wrapper with no GObject and no registration.
            if (go == null)
            {
            	return;
            }
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			self = (GComponent)go;
			GObjectHelper.Add(self,this);
			var com = go.asCom;
			if (com != null)
			{
				//----------组件UIAttributeGenerator------- 
				Item_5 = FUIItem_Mahjong_Win.Create(com.GetChild("Item_5"));
				Item_4 = FUIItem_Mahjong_Win.Create(com.GetChild("Item_4"));
				Item_3 = FUIItem_Mahjong_Win.Create(com.GetChild("Item_3"));
				Item_2 = FUIItem_Mahjong_Win.Create(com.GetChild("Item_2"));
				Item_1 = FUIItem_Mahjong_Win.Create(com.GetChild("Item_1"));
				Item_0 = FUIItem_Mahjong_Win.Create(com.GetChild("Item_0"));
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
			Item_5.Dispose();
			Item_5 = null;
			Item_4.Dispose();
			Item_4 = null;
			Item_3.Dispose();
			Item_3 = null;
			Item_2.Dispose();
			Item_2 = null;
			Item_1.Dispose();
			Item_1 = null;
			Item_0.Dispose();
			Item_0 = null;
			//----------------------------------------
		}
	}
}
