/*
 * Add(DLLType, Assembly) rescans every registered assembly. It instantiates each non-abstract
 * [ObjectSystem] type and files it by system kind and component type, and adds one handler per
 * [Event] attribute under that attribute's string. Components registered through Add(Component)
 * are queued for start, update, late-update and load only if systems exist for their exact type.
 * Update runs pending starts and then update systems, while LateUpdate and Load run their own
 * queues. Each system or handler call is caught, so one failure is logged and the rest still run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ETModel
{
	public enum DLLType
	{
		/// <summary>
		/// Keys of the assembly map; adding a second assembly under the same key replaces the
		/// first.
		/// </summary>
		Model,
		Hotfix,
	}

	/// <summary>
	/// Finds the [ObjectSystem] systems and [Event] handlers of the registered assemblies, keeps the
	/// live components by instance id, and runs their Awake, Start, Update, LateUpdate, Load, Change
	/// and Destroy systems.
	/// </summary>
	public sealed class EventSystem
	{
		private readonly Dictionary<DLLType, Assembly> assemblies = new Dictionary<DLLType, Assembly>();
		private readonly Dictionary<long, Component> allComponents = new Dictionary<long, Component>();
		private readonly Dictionary<string, List<IEvent>> allEvents = new Dictionary<string, List<IEvent>>();
		private readonly UnOrderMultiMap<Type, IAwakeSystem> awakeSystems = new UnOrderMultiMap<Type, IAwakeSystem>();
		private readonly UnOrderMultiMap<Type, ISystem> startSystems = new UnOrderMultiMap<Type, ISystem>();
		private readonly UnOrderMultiMap<Type, ISystem> updateSystems = new UnOrderMultiMap<Type, ISystem>();
		private readonly UnOrderMultiMap<Type, ISystem> lateUpdateSystems = new UnOrderMultiMap<Type, ISystem>();
		private readonly UnOrderMultiMap<Type, ISystem> loadSystems = new UnOrderMultiMap<Type, ISystem>();
		private readonly UnOrderMultiMap<Type, ISystem> changeSystems = new UnOrderMultiMap<Type, ISystem>();
		private readonly UnOrderMultiMap<Type, ISystem> destroySystems = new UnOrderMultiMap<Type, ISystem>();
		private readonly Queue<long> starts = new Queue<long>();
		/// <summary>
		/// Each per-frame queue has a twin: one pass reads one queue and refills the other with the
		/// components still alive, then the two swap.
		/// </summary>
		private Queue<long> updates = new Queue<long>();
		private Queue<long> updates2 = new Queue<long>();
		private Queue<long> lateUpdates = new Queue<long>();
		private Queue<long> lateUpdates2 = new Queue<long>();
		private Queue<long> loaders = new Queue<long>();
		private Queue<long> loaders2 = new Queue<long>();

		public void Add(DLLType dllType, Assembly assembly)
		{
			// Everything is rebuilt from scratch after each assembly change, so all system and
			// handler instances are created anew.
			this.assemblies[dllType] = assembly;
			this.awakeSystems.Clear();
			this.startSystems.Clear();
			this.updateSystems.Clear();
			this.lateUpdateSystems.Clear();
			this.loadSystems.Clear();
			this.changeSystems.Clear();
			this.destroySystems.Clear();
			this.allEvents.Clear();
			foreach (Type type in this.GetTypes())
			{
				if (type.IsAbstract)
				{
					continue;
				}
				// With inherit false, an attribute on a base class does not make a derived type a
				// system or handler.
				if (type.GetCustomAttributes(typeof(ObjectSystemAttribute), false).Length > 0)
				{
					this.Register(Activator.CreateInstance(type));
				}
				foreach (EventAttribute attribute in type.GetCustomAttributes(typeof(EventAttribute), false))
				{
					// Each [Event] attribute creates its own instance, so a type with two
					// attributes has two separate handlers; types that are not IEvent are skipped.
					if (Activator.CreateInstance(type) is IEvent handler)
					{
						if (!this.allEvents.TryGetValue(attribute.Type, out List<IEvent> list))
						{
							list = new List<IEvent>();
							this.allEvents.Add(attribute.Type, list);
						}
						list.Add(handler);
					}
				}
			}
			// Runs load systems for components already queued for load.
			this.Load();
		}

		private void Register(object system)
		{
			// The first matching case wins: a system implementing two of these interfaces is filed
			// only under the earlier one, and the other kind never runs.
			switch (system)
			{
				case IAwakeSystem awake:
					this.awakeSystems.Add(awake.Type(), awake);
					break;
				case IStartSystem start:
					this.startSystems.Add(start.Type(), start);
					break;
				case IUpdateSystem update:
					this.updateSystems.Add(update.Type(), update);
					break;
				case ILateUpdateSystem lateUpdate:
					this.lateUpdateSystems.Add(lateUpdate.Type(), lateUpdate);
					break;
				case ILoadSystem load:
					this.loadSystems.Add(load.Type(), load);
					break;
				case IChangeSystem change:
					this.changeSystems.Add(change.Type(), change);
					break;
				case IDestroySystem destroy:
					this.destroySystems.Add(destroy.Type(), destroy);
					break;
			}
		}

		public Assembly Get(DLLType dllType)
		{
			return this.assemblies[dllType];
		}

		public List<Type> GetTypes()
		{
			return this.assemblies.Values.SelectMany(a => a.GetTypes()).ToList();
		}

		public void Add(Component component)
		{
			// The indexer replaces any component already stored under the same instance id.
			this.allComponents[component.InstanceId] = component;
			Type type = component.GetType();
			// Queues are chosen when the component is added, so a component added before its
			// system's assembly was registered is never queued for that system.
			if (this.loadSystems.ContainsKey(type))
			{
				this.loaders.Enqueue(component.InstanceId);
			}
			if (this.updateSystems.ContainsKey(type))
			{
				this.updates.Enqueue(component.InstanceId);
			}
			if (this.startSystems.ContainsKey(type))
			{
				this.starts.Enqueue(component.InstanceId);
			}
			if (this.lateUpdateSystems.ContainsKey(type))
			{
				this.lateUpdates.Enqueue(component.InstanceId);
			}
		}

		public void Remove(long instanceId)
		{
			this.allComponents.Remove(instanceId);
		}

		public Component Get(long instanceId)
		{
			this.allComponents.TryGetValue(instanceId, out Component component);
			return component;
		}

		/// <summary>
		/// Systems match the exact runtime type; a system for a base class does not run for a
		/// subclass.
		/// </summary>
		private void Each<S>(UnOrderMultiMap<Type, S> map, Component component, Action<S> run)
		{
			List<S> systems = map.GetAll(component.GetType());
			if (systems == null)
			{
				return;
			}
			// The copy and the try around each system let one failure be logged while the
			// remaining systems still run.
			foreach (S system in systems.ToArray())
			{
				try
				{
					run(system);
				}
				catch (Exception e)
				{
					Log.Error(e);
				}
			}
		}

		public void Awake(Component component)
		{
			// The cast selects only systems taking no arguments; the overloads below likewise run
			// only systems whose argument types match exactly.
			this.Each(this.awakeSystems, component, s => (s as IAwake)?.Run(component));
		}

		public void Awake<P1>(Component component, P1 p1)
		{
			this.Each(this.awakeSystems, component, s => (s as IAwake<P1>)?.Run(component, p1));
		}

		public void Awake<P1, P2>(Component component, P1 p1, P2 p2)
		{
			this.Each(this.awakeSystems, component, s => (s as IAwake<P1, P2>)?.Run(component, p1, p2));
		}

		public void Awake<P1, P2, P3>(Component component, P1 p1, P2 p2, P3 p3)
		{
			this.Each(this.awakeSystems, component, s => (s as IAwake<P1, P2, P3>)?.Run(component, p1, p2, p3));
		}

		public void Change(Component component)
		{
			this.Each(this.changeSystems, component, s => s.Run(component));
		}

		public void Destroy(Component component)
		{
			this.Each(this.destroySystems, component, s => s.Run(component));
		}

		/// <summary>Runs the systems of each live component queued in from, keeping it queued for the next round.</summary>
		private void RunQueue(ref Queue<long> from, ref Queue<long> to, UnOrderMultiMap<Type, ISystem> map)
		{
			// From is the field itself by ref, so a component added during this pass joins it and
			// runs in the same pass.
			while (from.Count > 0)
			{
				long instanceId = from.Dequeue();
				// Removed or disposed components are not carried over, so the queues shed them.
				// For example, from [7, 9] with 9 disposed runs 7 and leaves [7].
				if (!this.allComponents.TryGetValue(instanceId, out Component component) || component.IsDisposed)
				{
					continue;
				}
				to.Enqueue(instanceId);
				this.Each(map, component, s => s.Run(component));
			}
			(from, to) = (to, from);
		}

		public void Load()
		{
			this.RunQueue(ref this.loaders, ref this.loaders2, this.loadSystems);
		}

		/// <summary>
		/// Each start runs once: ids are dequeued and never queued again, and components already
		/// removed are skipped.
		/// </summary>
		private void Start()
		{
			while (this.starts.Count > 0)
			{
				long instanceId = this.starts.Dequeue();
				if (this.allComponents.TryGetValue(instanceId, out Component component))
				{
					this.Each(this.startSystems, component, s => s.Run(component));
				}
			}
		}

		public void Update()
		{
			// Starts run first, so a component added since the last call gets Start before its
			// first Update.
			this.Start();
			this.RunQueue(ref this.updates, ref this.updates2, this.updateSystems);
		}

		public void LateUpdate()
		{
			this.RunQueue(ref this.lateUpdates, ref this.lateUpdates2, this.lateUpdateSystems);
		}

		private void RunEvent(string type, Action<IEvent> run)
		{
			// An event name with no handlers is ignored.
			if (!this.allEvents.TryGetValue(type, out List<IEvent> handlers))
			{
				return;
			}
			// Handlers run in registration order, which follows the order of types in the
			// assemblies.
			foreach (IEvent handler in handlers)
			{
				try
				{
					run(handler);
				}
				catch (Exception e)
				{
					Log.Error(e);
				}
			}
		}

		public void Run(string type)
		{
			this.RunEvent(type, e => e.Handle());
		}

		public void Run<A>(string type, A a)
		{
			// The arguments go to every handler as given, with no conversion.
			this.RunEvent(type, e => e.Handle(a));
		}

		public void Run<A, B>(string type, A a, B b)
		{
			this.RunEvent(type, e => e.Handle(a, b));
		}

		public void Run<A, B, C>(string type, A a, B b, C c)
		{
			this.RunEvent(type, e => e.Handle(a, b, c));
		}
	}
}
