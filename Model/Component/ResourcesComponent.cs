using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ETModel
{
	/// <summary>
	/// Loads asset bundles by name and hands out their assets. A bundle named "a/b.unity3d" is the folder
	/// Res/Bundles/a/b.unity3d (the AssetBundle stand-in); loads are counted, and a bundle is unloaded
	/// when each load has been matched by an UnloadBundle.
	/// </summary>
	public class ResourcesComponent : Component
	{
		private readonly Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();
		private readonly Dictionary<string, int> refCounts = new Dictionary<string, int>();

		public static string BundleFolder => Path.Combine(Application.dataPath, "Bundles");

		public void LoadBundle(string assetBundleName)
		{
			assetBundleName = assetBundleName.ToLower();
			if (this.refCounts.TryGetValue(assetBundleName, out int count))
			{
				this.refCounts[assetBundleName] = count + 1;
				return;
			}
			this.bundles[assetBundleName] = AssetBundle.LoadFromFile(Path.Combine(BundleFolder, assetBundleName));
			this.refCounts[assetBundleName] = 1;
		}

		/// <summary>Loads the bundle; the task completes on the next frame, as a real load would.</summary>
		public async ETTask LoadBundleAsync(string assetBundleName)
		{
			this.LoadBundle(assetBundleName);
			await TimerComponent.Instance.WaitAsync(0);
		}

		public AssetBundle GetAssetBundle(string assetBundleName)
		{
			if (!this.bundles.TryGetValue(assetBundleName.ToLower(), out AssetBundle assetBundle))
			{
				throw new Exception($"not found bundle: {assetBundleName}");
			}
			return assetBundle;
		}

		public UnityEngine.Object GetAsset(string bundleName, string prefab)
		{
			UnityEngine.Object asset = this.GetAssetBundle(bundleName).LoadAsset(prefab);
			if (asset == null)
			{
				throw new Exception($"not found asset: {bundleName} {prefab}");
			}
			return asset;
		}

		public bool TryGetAsset(string bundleName, string prefab, out UnityEngine.Object asset)
		{
			asset = null;
			if (this.bundles.TryGetValue(bundleName.ToLower(), out AssetBundle assetBundle))
			{
				asset = assetBundle.LoadAsset(prefab);
			}
			return asset != null;
		}

		public void UnloadBundle(string assetBundleName)
		{
			assetBundleName = assetBundleName.ToLower();
			if (!this.refCounts.TryGetValue(assetBundleName, out int count))
			{
				return;
			}
			if (count > 1)
			{
				this.refCounts[assetBundleName] = count - 1;
				return;
			}
			this.refCounts.Remove(assetBundleName);
			this.bundles[assetBundleName].Unload(true);
			this.bundles.Remove(assetBundleName);
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			foreach (AssetBundle assetBundle in this.bundles.Values)
			{
				assetBundle.Unload(true);
			}
			this.bundles.Clear();
			this.refCounts.Clear();
		}
	}
}
