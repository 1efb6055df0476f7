/*
 * Wraps one Item_MonthlyCard component from the MonthlyCard FairyGUI package in an ET entity and
 * exposes its State and Type controllers and its Gold and title_1 text fields. Every creation path
 * ends in ComponentFactory.Create, and its awake system calls Awake, which binds the wrapper to
 * the GObject and registers the pair. GetFromPool reuses a wrapper already registered for the same
 * GObject, and Dispose undoes the registration.
 */
using System;
using System.Numerics;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_MonthlyCardAwakeSystem : AwakeSystem<FUIItem_MonthlyCard, GObject>
	{
		/// <summary>
		/// Runs once for each ComponentFactory.Create call and hands the created GObject to the
		/// instance's binding step.
		/// </summary>
		public override void Awake(FUIItem_MonthlyCard self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIItem_MonthlyCard: FUI
	{
		public const string UIPackageName = "MonthlyCard";
		public const string UIResName = "Item_MonthlyCard";
		public GComponent self;
		public Controller State;
		public Controller Type;
		public GTextField Gold;
		public GTextField title_1;
		private static GObject CreateGObject() { return UIPackage.CreateObject(UIPackageName, UIResName); }
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result) { UIPackage.CreateObjectAsync(UIPackageName, UIResName, result); }
		public static FUIItem_MonthlyCard CreateInstance() { return ComponentFactory.Create<FUIItem_MonthlyCard, GObject>(CreateGObject()); }
		/// <summary>
		/// The task completes only when FairyGUI's callback delivers the object, and the wrapper is
		/// built inside that callback.
		/// </summary>
		public static ETTask<FUIItem_MonthlyCard> CreateInstanceAsync(Entity domain) 
		{
			ETTaskCompletionSource<FUIItem_MonthlyCard> tcs = new ETTaskCompletionSource<FUIItem_MonthlyCard>();
			
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_MonthlyCard, GObject>(go));
			});
			
			return tcs.Task;
		}
		public static FUIItem_MonthlyCard Create(GObject go) { return ComponentFactory.Create<FUIItem_MonthlyCard, GObject>(go); }
		public static FUIItem_MonthlyCard GetFromPool(GObject go)
		{
			// Finds the wrapper that Awake registered for this object, so repeated pooled lookups
			// return the same entity.
			FUIItem_MonthlyCard retObj = GObjectHelper.Get<FUIItem_MonthlyCard>(go);
			if (retObj == null) retObj = Create(go);
			retObj.isFromFGUIPool = true;
			return retObj;
		}

		public void Awake(GObject go)
		{
			if (go == null) return;
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name)) Name = this.Id.ToString();
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				State = com.GetController("State");
				Type = com.GetController("Type");
				Gold = (GTextField)com.GetChild("Gold");
				title_1 = (GTextField)com.GetChild("title_1");
			}
		}
		public override void Dispose()
		{
			if(IsDisposed) return;
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			State = null;
			Type = null;
			Gold = null;
			title_1 = null;
		}
	}
}
