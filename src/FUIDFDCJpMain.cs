/*
 * Wraps the DFDCJpMain component as an FUI entity holding twelve FUIItem_DFDCJp item wrappers, the
 * JpItems group and the t0 transition. Awake creates each item wrapper from the child named
 * Btn_JpItem1 to Btn_JpItem12, giving each its own entity, and casts the group directly. Dispose
 * disposes all twelve item wrappers and nulls them along with the group and the transition. The
 * parent therefore owns the item lifetimes, and the two methods must stay in step when an item is
 * added or removed.
 */
using System.Collections.Generic;

using FairyGUI;

using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDCJpMainAwakeSystem : AwakeSystem<FUIDFDCJpMain,GObject> {
		/// <summary>
		/// Routes the factory's awake event with its GObject argument into the instance Awake.
		/// </summary>
		public override void Awake(FUIDFDCJpMain self,GObject go) {
			self.Awake(go);
		}
	}

	public sealed class FUIDFDCJpMain: FUI
	{
		//control
		public GComponent self;
		//child
		public FUIItem_DFDCJp Btn_JpItem12;
		/// <summary>
		/// The twelve item fields are declared from 12 down to 1, and Awake and Dispose visit them
		/// in the same order.
		/// </summary>
		public FUIItem_DFDCJp Btn_JpItem11;
		public FUIItem_DFDCJp Btn_JpItem10;
		public FUIItem_DFDCJp Btn_JpItem9;
		public FUIItem_DFDCJp Btn_JpItem8;
		public FUIItem_DFDCJp Btn_JpItem7;
		public FUIItem_DFDCJp Btn_JpItem6;
		public FUIItem_DFDCJp Btn_JpItem5;
		public FUIItem_DFDCJp Btn_JpItem4;
		public FUIItem_DFDCJp Btn_JpItem3;
		public FUIItem_DFDCJp Btn_JpItem2;
		public FUIItem_DFDCJp Btn_JpItem1;
		/// <summary>
		/// A plain FairyGUI group with no wrapper entity, so Dispose only clears the reference.
		/// </summary>
		public GGroup JpItems;
		//transition
		public Transition t0;

		public const string UIPackageName = "Slots_DFDC@DFDCGame";
		public const string UIResName = "DFDCJpMain";

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIDFDCJpMain CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDCJpMain, GObject>(CreateGObject());
		}

		public static ETTask<FUIDFDCJpMain> CreateInstanceAsync(Entity domain)
		{
			// The task stays pending until the package's async callback runs and supplies the
			// created GObject.
			ETTaskCompletionSource<FUIDFDCJpMain> tcs = new ETTaskCompletionSource<FUIDFDCJpMain>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIDFDCJpMain, GObject>(go));
			});
			return tcs.Task;
		}

		//Static: Create UI from object
		public static FUIDFDCJpMain Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDCJpMain, GObject>(go);
		}

		//从对象池获取一个已经实例化的实例
		public static FUIDFDCJpMain GetFromPool(GObject go)
		{
			// Returns the registered wrapper for go when there is one, so pooled objects keep
			// their existing twelve item wrappers rather than gaining new ones.
			FUIDFDCJpMain view=GObjectHelper.Get<FUIDFDCJpMain>(go);
			if(view==null) view = FUIDFDCJpMain.Create(go);
			view.isFromFGUIPool = true;
			return view;
		}
		
		//构造函数(用UIPackage.CreateObjectFromURL创建专用这个)
		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}

			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name)) Name=this.Id.ToString();
			// This cast must succeed, because every child lookup below goes through the component.
			self = (GComponent)go;
			
			GObjectHelper.Add(self,this);
			
			//get gcomponent
			GComponent com=go.asCom;
			if(com != null)
			{
				//get controller
				//get gchilds
				this.Btn_JpItem12 = FUIItem_DFDCJp.Create(com.GetChild("Btn_JpItem12"));
				this.Btn_JpItem11 = FUIItem_DFDCJp.Create(com.GetChild("Btn_JpItem11"));
				this.Btn_JpItem10 = FUIItem_DFDCJp.Create(com.GetChild("Btn_JpItem10"));
				this.Btn_JpItem9 = FUIItem_DFDCJp.Create(com.GetChild("Btn_JpItem9"));
				this.Btn_JpItem8 = FUIItem_DFDCJp.Create(com.GetChild("Btn_JpItem8"));
				this.Btn_JpItem7 = FUIItem_DFDCJp.Create(com.GetChild("Btn_JpItem7"));
				this.Btn_JpItem6 = FUIItem_DFDCJp.Create(com.GetChild("Btn_JpItem6"));
				this.Btn_JpItem5 = FUIItem_DFDCJp.Create(com.GetChild("Btn_JpItem5"));
				this.Btn_JpItem4 = FUIItem_DFDCJp.Create(com.GetChild("Btn_JpItem4"));
				this.Btn_JpItem3 = FUIItem_DFDCJp.Create(com.GetChild("Btn_JpItem3"));
				this.Btn_JpItem2 = FUIItem_DFDCJp.Create(com.GetChild("Btn_JpItem2"));
				this.Btn_JpItem1 = FUIItem_DFDCJp.Create(com.GetChild("Btn_JpItem1"));
				// The group is cast rather than wrapped, because it holds no bindings of its own.
				this.JpItems = (GGroup)com.GetChild("JpItems");
				//get transition
				this.t0 = com.GetTransition("t0");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			//Dispose controller
			//Dispose gchild
			this.Btn_JpItem12.Dispose();
			this.Btn_JpItem12 = null;
			this.Btn_JpItem11.Dispose();
			this.Btn_JpItem11 = null;
			this.Btn_JpItem10.Dispose();
			this.Btn_JpItem10 = null;
			this.Btn_JpItem9.Dispose();
			this.Btn_JpItem9 = null;
			this.Btn_JpItem8.Dispose();
			this.Btn_JpItem8 = null;
			this.Btn_JpItem7.Dispose();
			this.Btn_JpItem7 = null;
			this.Btn_JpItem6.Dispose();
			this.Btn_JpItem6 = null;
			this.Btn_JpItem5.Dispose();
			this.Btn_JpItem5 = null;
			this.Btn_JpItem4.Dispose();
			this.Btn_JpItem4 = null;
			this.Btn_JpItem3.Dispose();
			this.Btn_JpItem3 = null;
			this.Btn_JpItem2.Dispose();
			this.Btn_JpItem2 = null;
			this.Btn_JpItem1.Dispose();
			this.Btn_JpItem1 = null;
			// The group and the transition below hold no entity state, so clearing the references
			// is all they need.
			this.JpItems = null;
			//Dispose transition
			this.t0 = null;
		}
	}
}
