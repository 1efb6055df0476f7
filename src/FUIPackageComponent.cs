/*
 * Keeps one FairyGUI UIPackage per name, each built from an asset bundle that ResourcesComponent
 * loads. The bundle is unloaded when its package is removed.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// Loads and unloads FairyGUI packages by name ("Lobby", "Slots_Zeus/ZeusGame"): each package is in
	/// the bundle "&lt;name&gt;.unity3d" (lower case), loaded through ResourcesComponent.
	/// </summary>
	public class FUIPackageComponent : Component
	{
		private readonly Dictionary<string, UIPackage> packages = new Dictionary<string, UIPackage>();

		private static string BundleName(string type)
		{
			// Example: "Slots_Zeus/ZeusGame" gives "slots_zeus/zeusgame.unity3d".
			return $"{type}.unity3d".ToLower();
		}

		public async ETTask AddPackageAsync(string type)
		{
			if (this.packages.ContainsKey(type))
			{
				return;
			}
			ResourcesComponent resourcesComponent = ETModel.Game.Scene.GetComponent<ResourcesComponent>();
			string bundleName = BundleName(type);
			await resourcesComponent.LoadBundleAsync(bundleName);
			// A second call for the same name can finish during the await. In that case this
			// call's bundle load is undone and the first package is kept.
			if (this.packages.ContainsKey(type))
			{
				resourcesComponent.UnloadBundle(bundleName);
				return;
			}
			this.packages.Add(type, UIPackage.AddPackage(resourcesComponent.GetAssetBundle(bundleName)));
		}

		public void RemovePackage(string type)
		{
			if (!this.packages.TryGetValue(type, out UIPackage package))
			{
				return;
			}
			this.packages.Remove(type);
			UIPackage.RemovePackage(package.name);
			ETModel.Game.Scene.GetComponent<ResourcesComponent>().UnloadBundle(BundleName(type));
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// The keys are copied because RemovePackage changes the dictionary during the loop.
			foreach (string type in new List<string>(this.packages.Keys))
			{
				this.RemovePackage(type);
			}
		}
	}
}
