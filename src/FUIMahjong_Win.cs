/*
 * Binds the Mahjong_Win component from the Slots_Mahjong@MahjongGame package: five
 * FUIMahjong_WinCloumn wrappers, Item_4 down to Item_0, each wrapping the child of the same name.
 * Every column in turn wraps six FUIItem_Mahjong_Win children, so one Mahjong_Win builds 1 + 5 +
 * 30 = 36 wrappers in total. Awake creates the columns and Dispose disposes them, which cascades
 * into each column's own Dispose.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMahjong_WinAwakeSystem : AwakeSystem<FUIMahjong_Win, GObject>
	{
		public override void Awake(FUIMahjong_Win self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIMahjong_Win:FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Mahjong_Win";
		public GComponent self;
		//---------组件UIAttributeGenerator-----
		public FUIMahjong_WinCloumn Item_4;
		public FUIMahjong_WinCloumn Item_3;
		public FUIMahjong_WinCloumn Item_2;
		public FUIMahjong_WinCloumn Item_1;
		public FUIMahjong_WinCloumn Item_0;
		//---------------------------------
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		public static FUIMahjong_Win CreateInstance()
		{
			return ComponentFactory.Create<FUIMahjong_Win,GObject>(CreateGObject());
		}
		public static ETModel.ETTask<FUIMahjong_Win> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource < FUIMahjong_Win> tcs = new ETTaskCompletionSource< FUIMahjong_Win>();
			CreateGObjectAsync(go=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMahjong_Win,GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIMahjong_Win Create(GObject go)
		{
			return ComponentFactory.Create<FUIMahjong_Win,GObject>(go);
		}
		/// <summary>
		/// Returns the wrapper GObjectHelper already maps to go, or else a new one; the pool flag
		/// is set in both cases.
		/// </summary>
		public static FUIMahjong_Win GetFromPool(GObject go)
		{
			var fui= GObjectHelper.Get<FUIMahjong_Win>(go);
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
			
			self = (GComponent)go;
			GObjectHelper.Add(self,this);
			var com = go.asCom;
			if (com != null)
			{
				//----------组件UIAttributeGenerator------- 
				Item_4 = FUIMahjong_WinCloumn.Create(com.GetChild("Item_4"));
				Item_3 = FUIMahjong_WinCloumn.Create(com.GetChild("Item_3"));
				Item_2 = FUIMahjong_WinCloumn.Create(com.GetChild("Item_2"));
				Item_1 = FUIMahjong_WinCloumn.Create(com.GetChild("Item_1"));
				Item_0 = FUIMahjong_WinCloumn.Create(com.GetChild("Item_0"));
				//----------------------------------------
			}
		}
		public override void Dispose()
		{
			if(this.IsDisposed)
			    return;
			// Base disposal runs before the object is unregistered and before the columns are torn
			// down.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			//----------组件NUIAttributeGenerator------- 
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
