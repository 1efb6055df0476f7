/*
 * Wraps the LvUp package's LvUp component in an ET component. It binds the AwardType controller,
 * the GLoader3D spine_ani, the goldNum and nextLvText fields, the awardList, the award group and
 * the block loader. The factories create or accept the GObject and pass it to ComponentFactory,
 * and the ObjectSystem forwards the awake call to Awake. Awake binds the children and registers
 * the component in GObjectHelper, and Dispose unregisters it and clears the fields.
 */
using FairyGUI;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUILvUpAwakeSystem : AwakeSystem<FUILvUp, GObject>
	{
		public override void Awake(FUILvUp self, GObject go)
		{
		    self.Awake(go);
		}
	}

	public sealed class FUILvUp: FUI
	{
		public const string UIPackageName = "LvUp";
		public const string UIResName = "LvUp";

		public GComponent self;
		public Controller AwardType;
		public GLoader3D spine_ani;
		public GTextField goldNum;
		public GTextField nextLvText;
		public GList awardList;
		public GGroup award;
		public GLoader block;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUILvUp CreateInstance()
		{
			return ComponentFactory.Create<FUILvUp, GObject>(CreateGObject(),false);
		}

		public static ETTask<FUILvUp> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUILvUp> tcs = new ETTaskCompletionSource<FUILvUp>();
			CreateGObjectAsync((go)=>
            {
				tcs.SetResult(ComponentFactory.Create<FUILvUp, GObject>(go, false)); 
            } );
			return tcs.Task;
		}
		
		public static FUILvUp Create(GObject go)
		{
			return ComponentFactory.Create<FUILvUp, GObject>(go, false);
		}
		
		public static FUILvUp GetFromPool(GObject go)
		{
			var c = GObjectHelper.Get<FUILvUp>(go);
			if (c == null)
			{
				c = FUILvUp.Create(go);
			}
			// Set after the lookup or the creation, so the flag marks every instance returned from
			// here.
			c.isFromFGUIPool = true;
			return c;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}
			
			// GObject is assigned before the name fallback and the casts, so it stays set even if
			// a later cast throws.
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				// Controllers and children are looked up by the names set in the package.
				this.AwardType = com.GetController("AwardType");
				this.spine_ani = (GLoader3D)com.GetChild("spine_ani");
				this.goldNum = (GTextField)com.GetChild("goldNum");
				this.nextLvText = (GTextField)com.GetChild("nextLvText");
				this.awardList = (GList)com.GetChild("awardList");
				this.award = (GGroup)com.GetChild("award");
				this.block = (GLoader)com.GetChild("block");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();

			// Removes the GObjectHelper mapping, so GetFromPool no longer finds this disposed
			// component.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.AwardType = null;
			this.spine_ani = null;
			this.goldNum = null;
			this.nextLvText = null;
			this.awardList = null;
			this.award = null;
			this.block = null;
		}
	}
}
