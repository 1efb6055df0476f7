using System;
using System.Collections.Generic;
using System.Linq;

namespace ETHotfix
{
	/// <summary>
	/// A component that holds other components, one of each type. The hotfix Game.Scene also hands
	/// out, adds and removes the model side's components (ResourcesComponent, SceneChangeComponent, …):
	/// those live on ETModel.Game.Scene.
	/// </summary>
	public class Entity : Component
	{
		private readonly Dictionary<Type, Component> components = new Dictionary<Type, Component>();

		private bool IsModel(Type type)
		{
			return this is Scene && typeof(ETModel.Component).IsAssignableFrom(type);
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			foreach (Component component in this.components.Values.ToArray())
			{
				component.Dispose();
			}
			this.components.Clear();
		}

		internal void Detach(Component component)
		{
			Type type = component.GetType();
			if (this.components.TryGetValue(type, out Component held) && held == component)
			{
				this.components.Remove(type);
			}
		}

		private Component Attach(Type type)
		{
			if (this.components.ContainsKey(type))
			{
				throw new Exception($"AddComponent, component already exist, component: {type.Name}");
			}
			Component component = ComponentFactory.Fetch(type, this.IsFromPool);
			component.Parent = this;
			this.components.Add(type, component);
			return component;
		}

		public Component AddComponent(Component component)
		{
			Type type = component.GetType();
			if (this.components.ContainsKey(type))
			{
				throw new Exception($"AddComponent, component already exist, component: {type.Name}");
			}
			component.Parent = this;
			this.components.Add(type, component);
			return component;
		}

		public Component AddComponent(Type type)
		{
			Component component = this.Attach(type);
			Game.EventSystem.Awake(component);
			return component;
		}

		public K AddComponent<K>() where K : class, new()
		{
			if (this.IsModel(typeof(K)))
			{
				return ETModel.Game.Scene.AddComponent(typeof(K)) as K;
			}
			return this.AddComponent(typeof(K)) as K;
		}

		public K AddComponent<K, P1>(P1 p1) where K : Component, new()
		{
			Component component = this.Attach(typeof(K));
			Game.EventSystem.Awake(component, p1);
			return (K)component;
		}

		public K AddComponent<K, P1, P2>(P1 p1, P2 p2) where K : Component, new()
		{
			Component component = this.Attach(typeof(K));
			Game.EventSystem.Awake(component, p1, p2);
			return (K)component;
		}

		public K AddComponent<K, P1, P2, P3>(P1 p1, P2 p2, P3 p3) where K : Component, new()
		{
			Component component = this.Attach(typeof(K));
			Game.EventSystem.Awake(component, p1, p2, p3);
			return (K)component;
		}

		public void RemoveComponent<K>() where K : class
		{
			this.RemoveComponent(typeof(K));
		}

		public void RemoveComponent(Type type)
		{
			if (this.IsModel(type))
			{
				ETModel.Game.Scene.RemoveComponent(type);
				return;
			}
			if (this.IsDisposed || !this.components.TryGetValue(type, out Component component))
			{
				return;
			}
			this.components.Remove(type);
			component.Dispose();
		}

		public K GetComponent<K>() where K : class
		{
			if (this.IsModel(typeof(K)))
			{
				return ETModel.Game.Scene.GetComponent(typeof(K)) as K;
			}
			this.components.TryGetValue(typeof(K), out Component component);
			return component as K;
		}

		public Component GetComponent(Type type)
		{
			this.components.TryGetValue(type, out Component component);
			return component;
		}

		public Component[] GetComponents()
		{
			return this.components.Values.ToArray();
		}
	}

	/// <summary>The root entity of the hotfix side.</summary>
	public sealed class Scene : Entity
	{
		public string Name { get; set; }
	}
}
