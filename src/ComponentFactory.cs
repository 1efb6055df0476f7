/*
 * Builds hotfix components in a fixed order. It takes an instance from Game.ObjectPool or
 * constructs one with Activator, then registers it with Game.EventSystem. It then sets its parent
 * or id, and only then runs its Awake systems with up to three arguments. The Create overloads are
 * CreateWithParent with a null parent.
 */
using System;

namespace ETHotfix
{
	/// <summary>Creates hotfix components: from the pool or new, registered with the EventSystem, then woken.</summary>
	public static class ComponentFactory
	{
		/// <summary>
		/// Entity.Attach also calls this overload, and its callers run Awake themselves.
		/// </summary>
		internal static Component Fetch(Type type, bool fromPool)
		{
			// Activator.CreateInstance needs a public parameterless constructor; a type without
			// one throws here.
			Component component = fromPool ? Game.ObjectPool.Fetch(type) : (Component)Activator.CreateInstance(type);
			// Registration comes before Awake. So when the Awake systems run, the component can
			// already be found by instance id and is queued for Start, Update, LateUpdate and Load
			// as its type needs.
			Game.EventSystem.Add(component);
			return component;
		}

		private static T Fetch<T>(Component parent, bool fromPool) where T : Component
		{
			T component = (T)Fetch(typeof(T), fromPool);
			component.Parent = parent;
			return component;
		}

		public static Component CreateWithParent(Type type, Component parent, bool fromPool = true)
		{
			Component component = Fetch(type, fromPool);
			component.Parent = parent;
			Game.EventSystem.Awake(component);
			return component;
		}

		public static T CreateWithParent<T>(Component parent, bool fromPool = true) where T : Component
		{
			T component = Fetch<T>(parent, fromPool);
			Game.EventSystem.Awake(component);
			return component;
		}

		public static T CreateWithParent<T, A>(Component parent, A a, bool fromPool = true) where T : Component
		{
			T component = Fetch<T>(parent, fromPool);
			Game.EventSystem.Awake(component, a);
			return component;
		}

		public static T CreateWithParent<T, A, B>(Component parent, A a, B b, bool fromPool = true) where T : Component
		{
			T component = Fetch<T>(parent, fromPool);
			Game.EventSystem.Awake(component, a, b);
			return component;
		}

		public static T CreateWithParent<T, A, B, C>(Component parent, A a, B b, C c, bool fromPool = true) where T : Component
		{
			T component = Fetch<T>(parent, fromPool);
			Game.EventSystem.Awake(component, a, b, c);
			return component;
		}

		public static T Create<T>(bool fromPool = true) where T : Component
		{
			return CreateWithParent<T>(null, fromPool);
		}

		public static T Create<T, A>(A a, bool fromPool = true) where T : Component
		{
			return CreateWithParent<T, A>(null, a, fromPool);
		}

		public static T Create<T, A, B>(A a, B b, bool fromPool = true) where T : Component
		{
			return CreateWithParent<T, A, B>(null, a, b, fromPool);
		}

		public static T Create<T, A, B, C>(A a, B b, C c, bool fromPool = true) where T : Component
		{
			return CreateWithParent<T, A, B, C>(null, a, b, c, fromPool);
		}

		public static T CreateWithId<T>(long id, bool fromPool = true) where T : Component
		{
			T component = Fetch<T>(null, fromPool);
			// Id is set between Fetch and Awake so that the Awake systems already see the given
			// id.
			component.Id = id;
			Game.EventSystem.Awake(component);
			return component;
		}
	}
}
