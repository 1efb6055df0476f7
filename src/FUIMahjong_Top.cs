/*
 * Binds the Mahjong_Top component from the Slots_Mahjong@MahjongGame package: a State controller,
 * eight nested FUIItem_Mahjong_TopMultiple wrappers and the two groups Normal and Free. Awake
 * wraps each Item_N child by calling that type's Create, so this component owns eight child
 * wrappers and ends their lifetime in Dispose. GObjectHelper registration ties the FairyGUI object
 * to this wrapper, which lets GetFromPool return the same instance for the same object.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	public sealed class FUIMahjong_Top:FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Mahjong_Top";
		public GComponent self;
		//---------组件UIAttributeGenerator-----
		public Controller State;
		public FUIItem_Mahjong_TopMultiple Item_0;
		public FUIItem_Mahjong_TopMultiple Item_1;
		public FUIItem_Mahjong_TopMultiple Item_2;
		public FUIItem_Mahjong_TopMultiple Item_3;
		public GGroup Normal;
		public FUIItem_Mahjong_TopMultiple Item_4;
		public FUIItem_Mahjong_TopMultiple Item_5;
		public FUIItem_Mahjong_TopMultiple Item_6;
		public FUIItem_Mahjong_TopMultiple Item_7;
		public GGroup Free;
		//---------------------------------
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		public static FUIMahjong_Top CreateInstance()
		{
			return ComponentFactory.Create<FUIMahjong_Top,GObject>(CreateGObject());
		}
		public static ETModel.ETTask<FUIMahjong_Top> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource < FUIMahjong_Top> tcs = new ETTaskCompletionSource< FUIMahjong_Top>();
			CreateGObjectAsync(go=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMahjong_Top,GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIMahjong_Top Create(GObject go)
		{
			return ComponentFactory.Create<FUIMahjong_Top,GObject>(go);
		}
		/// <summary>
		/// Looks up an existing wrapper for go first and creates one only when none is registered;
		/// either result is marked as coming from the pool.
		/// </summary>
		public static FUIMahjong_Top GetFromPool(GObject go)
		{
			var fui= GObjectHelper.Get<FUIMahjong_Top>(go);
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
				State = com.GetController("State");
				// Items 0 to 3 are bound ahead of the Normal group and items 4 to 7 ahead of Free,
				// following the field order. Each Create builds its own child wrapper around the
				// named child object.
				Item_0 = FUIItem_Mahjong_TopMultiple.Create(com.GetChild("Item_0"));
				Item_1 = FUIItem_Mahjong_TopMultiple.Create(com.GetChild("Item_1"));
				Item_2 = FUIItem_Mahjong_TopMultiple.Create(com.GetChild("Item_2"));
				Item_3 = FUIItem_Mahjong_TopMultiple.Create(com.GetChild("Item_3"));
				Normal = (FairyGUI.GGroup)com.GetChild("Normal");
				Item_4 = FUIItem_Mahjong_TopMultiple.Create(com.GetChild("Item_4"));
				Item_5 = FUIItem_Mahjong_TopMultiple.Create(com.GetChild("Item_5"));
				Item_6 = FUIItem_Mahjong_TopMultiple.Create(com.GetChild("Item_6"));
				Item_7 = FUIItem_Mahjong_TopMultiple.Create(com.GetChild("Item_7"));
				Free = (FairyGUI.GGroup)com.GetChild("Free");
				//----------------------------------------
			}
		}
		public override void Dispose()
		{
			if(this.IsDisposed)
			    return;
			// The base entity is disposed first, then this object is unregistered so GetFromPool
			// no longer returns this wrapper.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			//----------组件NUIAttributeGenerator------- 
			State = null;
			// Each nested item wrapper is disposed before its reference is cleared, while the
			// controller and groups are only dropped.
			Item_0.Dispose();
			Item_0 = null;
			Item_1.Dispose();
			Item_1 = null;
			Item_2.Dispose();
			Item_2 = null;
			Item_3.Dispose();
			Item_3 = null;
			Normal = null;
			Item_4.Dispose();
			Item_4 = null;
			Item_5.Dispose();
			Item_5 = null;
			Item_6.Dispose();
			Item_6 = null;
			Item_7.Dispose();
			Item_7 = null;
			Free = null;
			//----------------------------------------
		}
	}
}
