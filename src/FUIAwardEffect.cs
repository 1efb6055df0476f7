/*
 * Wraps the AwardEffect component of the Award package, whose only bound member is the nested Coin
 * wrapper. The AwakeSystem passes the GObject to Awake, which registers this wrapper with
 * GObjectHelper and builds Coin. Dispose unregisters it and disposes Coin.
 */
using FairyGUI;
using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// Lets the framework's awake step reach FUIAwardEffect.Awake with the creation GObject.
	/// </summary>
	[ObjectSystem]
	public class FUIAwardEffectAwakeSystem : AwakeSystem<FUIAwardEffect, GObject> 
	{
		public override void Awake(FUIAwardEffect self, GObject go)
		{
			self.Awake(go);
		}
	}
	

    public sealed class FUIAwardEffect: FUI
    {
		public const string UIPackageName = "Award";
		public const string UIResName = "AwardEffect";
        public GComponent self;
		/// <summary>
		/// Coin is owned by this wrapper: Awake creates it and Dispose disposes it.
		/// </summary>
		public FUIItem_AwardCoinShow Coin;
		private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
		
		public static FUIAwardEffect CreateInstance()
        {
			return ComponentFactory.Create<FUIAwardEffect, GObject>(CreateGObject());
        }

		/// <summary>
		/// The returned task resolves inside the async load callback, after the wrapper has been
		/// created.
		/// </summary>
		public static ETTask<FUIAwardEffect> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIAwardEffect> tcs = new ETTaskCompletionSource<FUIAwardEffect>();
			CreateGObjectAsync((go) =>
			{
                tcs.SetResult(ComponentFactory.Create<FUIAwardEffect, GObject>(go));
			});
			return tcs.Task;
		}
        
        public static FUIAwardEffect Create(GObject go)
        {
            return ComponentFactory.Create<FUIAwardEffect, GObject>(go);
        }

		/// <summary>
		/// Prefers the wrapper that GObjectHelper already holds for go and creates one only on a
		/// miss. isFromFGUIPool is set on whichever is returned.
		/// </summary>
		public static FUIAwardEffect GetFromPool(GObject go)
		{
			FUIAwardEffect ui = GObjectHelper.Get<FUIAwardEffect>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
            return ui;
		}
		
        /// <summary>
        /// A null go exits at once. A blank Name is replaced with the Id as a string.
        /// </summary>
        public void Awake(GObject go)
        {
			if (go == null)
            {
                return;
            }
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			GComponent goc = go.asCom;
			if (goc != null)
			{
				// The "Coin" child becomes an FUIItem_AwardCoinShow wrapper of its own.
				this.Coin = FUIItem_AwardCoinShow.Create(goc.GetChild("Coin"));
			}

        }
        
        /// <summary>
        /// A repeated call returns at the IsDisposed check, so Coin is not disposed again.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			this.Coin.Dispose();
			this.Coin = null;
        }
    }
}
