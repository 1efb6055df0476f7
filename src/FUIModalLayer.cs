/*
 * Wraps the ModalLayer component of the ModalLayer package as an ET entity and exposes its block
 * graph. The awake system passes the created GObject to Awake, which stores it, names the entity
 * after its Id if it has no name, registers the pair with GObjectHelper for GetFromPool and finds
 * block by name. Dispose removes the registration and clears both references.
 */
using System.Numerics;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIModalLayerAwakeSystem : AwakeSystem<FUIModalLayer, GObject>
	{
		public override void Awake(FUIModalLayer self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIModalLayer: FUI
	{
		public const string UIPackageName = "ModalLayer";
		public const string UIResName = "ModalLayer";
		public GComponent self;
		public GGraph block;
		private static GObject CreateGObject() { return UIPackage.CreateObject(UIPackageName, UIResName); }
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result) { UIPackage.CreateObjectAsync(UIPackageName, UIResName, result); }
		public static FUIModalLayer CreateInstance() { return ComponentFactory.Create<FUIModalLayer, GObject>(CreateGObject()); }
		public static ETTask<FUIModalLayer> CreateInstanceAsync(Entity domain) 
		{
			ETTaskCompletionSource<FUIModalLayer> tcs = new ETTaskCompletionSource<FUIModalLayer>();
			
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIModalLayer, GObject>(go));
			});
			
			return tcs.Task;
		}
		public static FUIModalLayer Create(GObject go) { return ComponentFactory.Create<FUIModalLayer, GObject>(go); }
		/// <summary>
		/// Both paths set isFromFGUIPool, including the case where a new wrapper had to be created
		/// for go.
		/// </summary>
		public static FUIModalLayer GetFromPool(GObject go)
		{
			FUIModalLayer retObj = GObjectHelper.Get<FUIModalLayer>(go);
			if (retObj == null) retObj = Create(go);
			retObj.isFromFGUIPool = true;
			return retObj;
		}

		public void Awake(GObject go)
		{
			// A null object returns before registration, which leaves self and block null.
			if (go == null) return;
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name)) Name = this.Id.ToString();
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				block = (GGraph)com.GetChild("block");
			}
		}
		public override void Dispose()
		{
			if(IsDisposed) return;
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			block = null;
		}
	}
}
