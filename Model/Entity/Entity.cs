/*
 * An entity holds at most one component for each runtime type. Adding a component checks for a
 * duplicate type, fetches a new one from the pool if the entity is itself pooled, sets the parent,
 * stores it, then wakes it. A component leaves the map through RemoveComponent, or through its own
 * Dispose calling Detach. Disposing the entity disposes every child before the entity itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ETModel
{
	/// <summary>A component that holds other components, one of each type.</summary>
	public class Entity : Component
	{
		/// <summary>
		/// Keyed by exact runtime type, so a subclass is stored under its own type and GetComponent
		/// of a base type will not find it.
		/// </summary>
		private readonly Dictionary<Type, Component> components = new Dictionary<Type, Component>();

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			// Each child's Dispose calls Detach on this still-live entity, which removes map
			// entries, so the loop walks a copy.
			foreach (Component component in this.components.Values.ToArray())
			{
				component.Dispose();
			}
			this.components.Clear();
			base.Dispose();
		}

		internal void Detach(Component component)
		{
			Type type = component.GetType();
			// An entry is removed only if it is this same instance, so a different component of
			// that type stays in place.
			if (this.components.TryGetValue(type, out Component held) && held == component)
			{
				this.components.Remove(type);
			}
		}

		private void Check(Type type)
		{
			if (this.components.ContainsKey(type))
			{
				throw new Exception($"AddComponent, component already exist, component: {type.Name}");
			}
		}

		/// <summary>Creates a component of the type, holds it, then wakes it.</summary>
		internal K Attach<K>(K component) where K : Component
		{
			// Check throws before anything changes, so a duplicate type leaves the entity as it
			// was; nothing is created or woken here.
			this.Check(component.GetType());
			component.Parent = this;
			this.components.Add(component.GetType(), component);
			return component;
		}

		public Component AddComponent(Component component)
		{
			// An existing instance is attached as it is: Awake is not run, and EventSystem
			// registration is left to whoever made it.
			return this.Attach(component);
		}

		public Component AddComponent(Type type)
		{
			// Checking before Fetch means a duplicate throws before any component is created and
			// registered.
			this.Check(type);
			// Children come from the pool only when the entity itself is pooled.
			Component component = ComponentFactory.Fetch(type, this.IsFromPool);
			this.Attach(component);
			Game.EventSystem.Awake(component);
			return component;
		}

		public K AddComponent<K>() where K : Component, new()
		{
			return (K)this.AddComponent(typeof(K));
		}

		public K AddComponent<K, P1>(P1 p1) where K : Component, new()
		{
			this.Check(typeof(K));
			K component = (K)ComponentFactory.Fetch(typeof(K), this.IsFromPool);
			this.Attach(component);
			Game.EventSystem.Awake(component, p1);
			return component;
		}

		public K AddComponent<K, P1, P2>(P1 p1, P2 p2) where K : Component, new()
		{
			this.Check(typeof(K));
			K component = (K)ComponentFactory.Fetch(typeof(K), this.IsFromPool);
			this.Attach(component);
			Game.EventSystem.Awake(component, p1, p2);
			return component;
		}

		public K AddComponent<K, P1, P2, P3>(P1 p1, P2 p2, P3 p3) where K : Component, new()
		{
			this.Check(typeof(K));
			K component = (K)ComponentFactory.Fetch(typeof(K), this.IsFromPool);
			this.Attach(component);
			Game.EventSystem.Awake(component, p1, p2, p3);
			return component;
		}

		public void RemoveComponent<K>() where K : Component
		{
			this.RemoveComponent(typeof(K));
		}

		public void RemoveComponent(Type type)
		{
			// A disposed entity or an absent type does nothing; removing the entry before Dispose
			// leaves the child's Detach nothing to find.
			if (this.IsDisposed || !this.components.TryGetValue(type, out Component component))
			{
				return;
			}
			this.components.Remove(type);
			component.Dispose();
		}

		public K GetComponent<K>() where K : Component
		{
			return this.GetComponent(typeof(K)) as K;
		}

		public Component GetComponent(Type type)
		{
			// An absent type gives null.
			this.components.TryGetValue(type, out Component component);
			return component;
		}

		public Component[] GetComponents()
		{
			return this.components.Values.ToArray();
		}
	}

	/// <summary>The root entity of the model side.</summary>
	public sealed class Scene : Entity
	{
		public string Name { get; set; }
	}
}
