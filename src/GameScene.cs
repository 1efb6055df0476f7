/*
 * Records what a scene load adds to Game.Scene so that it can be undone later. The AddComponent
 * overloads add to Game.Scene and remember each type. LoadBundleAsync remembers each bundle it
 * loads, and AddPackageAsync remembers each UI package it adds. RemoveAll uses these lists to
 * remove the components, unload the bundles and remove the packages. The "Fixed" methods skip
 * names already loaded and use separate lists that no removal method reads, so what they load
 * survives RemoveAll. GetComponent and AddFixedComponent record nothing.
 */
using ETModel;
using System.Collections.Generic;
using System;

namespace ETHotfix
{
	/// <summary>
	/// 加载过程中用的
	/// </summary>
	public class GameScene:Component
	{
		/// <summary>
		/// Types removed by RemoveAllComponent, in the order they were added.
		/// </summary>
		private readonly List<Type> component = new List<Type>();
		private readonly List<string> loadBundles = new List<string>();
		private readonly List<string> fixedloadBundles = new List<string>();
		private readonly List<string> fuiPackages = new List<string>();
		private readonly List<string> fixedPackages = new List<string>();

		public T AddComponent<T>() where T : Component, new()
		{
			// The type is recorded before the add, so RemoveAllComponent will later try to remove
			// it.
			component.Add(typeof(T));
			return Game.Scene.AddComponent<T>();
		}

		public T AddComponent<T, A>(A a) where T : Component, new()
		{
			component.Add(typeof(T));
			return Game.Scene.AddComponent<T, A>(a);
		}

		public T AddComponent<T, A,A1>(A a,A1 a1) where T : Component, new()
		{
			component.Add(typeof(T));
			return Game.Scene.AddComponent<T, A, A1>(a, a1);
		}

		public T GetComponent<T>() where T : Component, new()
		{
			return Game.Scene.GetComponent<T>();
		}

		public void RemoveAllComponent()
		{
			for (int i = 0; i < component.Count; i++)
			{
				Game.Scene.RemoveComponent(component[i]);
			}
			component.Clear();
		}

		/// <summary>
		///  切换游戏时，只释放当前游戏的bundle
		/// </summary>

		ResourcesComponent resourcesComponent;
		/// <summary>
		/// Caches ResourcesComponent on first use. The name is recorded only after the load
		/// completes, so a load that throws is not recorded.
		/// </summary>
		public async ETTask LoadBundleAsync(string assetBundleName)
		{
			if (resourcesComponent == null)
            {
				resourcesComponent = Game.Scene.GetComponent<ResourcesComponent>();
			}
			await resourcesComponent.LoadBundleAsync(assetBundleName);
			loadBundles.Add(assetBundleName);
		}

		/// <summary>
		/// Loads one bundle at a time. If one load throws, the bundles before it are already
		/// recorded.
		/// </summary>
		public async ETTask LoadBundleAsync(List<string> bundleNames)
		{
			if (resourcesComponent == null)
			{
				resourcesComponent = Game.Scene.GetComponent<ResourcesComponent>();
			}
			for (int i = 0; i < bundleNames.Count; i++)
			{
				await resourcesComponent.LoadBundleAsync(bundleNames[i]);
				loadBundles.Add(bundleNames[i]);
			}
		}

		/// <summary>
		/// Skips names already in the fixed list. Bundles loaded here are never unloaded by
		/// UnloadAllBundles.
		/// </summary>
		public async ETTask LoadFixedBundleAsync(string assetBundleName)
		{
			if (fixedloadBundles.Contains(assetBundleName))
			{
				return;
			}
			if (resourcesComponent == null)
			{
				resourcesComponent = Game.Scene.GetComponent<ResourcesComponent>();
			}
			await resourcesComponent.LoadBundleAsync(assetBundleName);
			fixedloadBundles.Add(assetBundleName);
		}

		/// <summary>
		/// Unloads only the non-fixed bundles, then forgets them.
		/// </summary>
		public void UnloadAllBundles()
		{
			if (resourcesComponent == null)
			{
				resourcesComponent = Game.Scene.GetComponent<ResourcesComponent>();
			}
			for (int i = 0; i < loadBundles.Count; i++)
			{
				resourcesComponent.UnloadBundle(loadBundles[i]);
			}
			loadBundles.Clear();
		}

		/// <summary>
		/// Unlike bundles, the package is recorded before the await. A configured "_NoCompression"
		/// companion is added and recorded as well.
		/// </summary>
		public async ETTask AddPackageAsync(string package)
		{
			fuiPackages.Add(package);
			await Game.Scene.GetComponent<FUIPackageComponent>().AddPackageAsync(package);

			if (IsHaveNoCompressionPackage(package))
			{
				fuiPackages.Add(package+ "_NoCompression");
				await Game.Scene.GetComponent<FUIPackageComponent>().AddPackageAsync(package+ "_NoCompression");
			}
		}

		/// <summary>
		/// Scans every PackageNoCompressionConfig entry for an exact, case-sensitive name match.
		/// "Lobby" does not match "lobby".
		/// </summary>
		public bool IsHaveNoCompressionPackage(string name)
		{
			var allConfig = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(PackageNoCompressionConfig));
			for (int i = 0; i < allConfig.Length; i++)
			{
                if (name.Equals((allConfig[i] as PackageNoCompressionConfig).Name))
                {
                    return true;
                }
            }
			return false;
		}

		/// <summary>
		/// Works like AddPackageAsync, but skips packages already added and keeps them in a list
		/// that RemoveAllPackages never reads.
		/// </summary>
		public async ETTask AddFixedPackageAsync(string package)
		{
			if (fixedPackages.Contains(package))
			{
				return;
			}
			fixedPackages.Add(package);
			await Game.Scene.GetComponent<FUIPackageComponent>().AddPackageAsync(package);

			if (IsHaveNoCompressionPackage(package))
			{
				fixedPackages.Add(package + "_NoCompression");
				await Game.Scene.GetComponent<FUIPackageComponent>().AddPackageAsync(package + "_NoCompression");
			}
		}

		/// <summary>
		/// Returns the existing component if there is one. The type is not recorded, so
		/// RemoveAllComponent leaves it in place.
		/// </summary>
		public T AddFixedComponent<T>() where T : Component, new()
		{
			T child = Game.Scene.GetComponent<T>();
			if (child == null)
			{
				child = Game.Scene.AddComponent<T>();
			}
			return child;
		}

		public void RemoveAllPackages()
		{
			for (int i = 0; i < fuiPackages.Count; i++)
			{
				 Game.Scene.GetComponent<FUIPackageComponent>().RemovePackage(fuiPackages[i]);
			}
			fuiPackages.Clear();
		}

		/// <summary>
		/// Clears every FairyGUI view. RemoveAll does not call this.
		/// </summary>
		public void RemoveAllView()
		{
			Game.Scene.GetComponent<FUIComponent>().Clear();
		}

		/// <summary>
		/// Removes components first, then unloads bundles, then removes packages.
		/// </summary>
		public void RemoveAll()
		{
			RemoveAllComponent();
			UnloadAllBundles();
			RemoveAllPackages();
		}
	}
}
