/*
 * Provides generic adapters that bind a handler to a component type T. Each adapter reports
 * typeof(T) through Type(). Its Run entry point takes an untyped object, casts it to T and
 * forwards it to the abstract method a subclass overrides. The Awake variants also pass on zero to
 * three typed arguments; the other adapters pass none.
 */
using System;

namespace ETHotfix
{
	/// <summary>
	/// Run casts with (T)o, so passing an object that is not a T throws InvalidCastException;
	/// callers have to pair the object with the type that Type() reports.
	/// </summary>
	public abstract class AwakeSystem<T> : IAwakeSystem, IAwake
	{
		public Type Type() => typeof(T);

		public void Run(object o) => this.Awake((T)o);

		public abstract void Awake(T self);
	}

	/// <summary>
	/// The extra arguments reach Awake in the same order Run receives them, and no conversion is
	/// applied to them.
	/// </summary>
	public abstract class AwakeSystem<T, A> : IAwakeSystem, IAwake<A>
	{
		public Type Type() => typeof(T);

		public void Run(object o, A a) => this.Awake((T)o, a);

		public abstract void Awake(T self, A a);
	}

	public abstract class AwakeSystem<T, A, B> : IAwakeSystem, IAwake<A, B>
	{
		public Type Type() => typeof(T);

		public void Run(object o, A a, B b) => this.Awake((T)o, a, b);

		public abstract void Awake(T self, A a, B b);
	}

	public abstract class AwakeSystem<T, A, B, C> : IAwakeSystem, IAwake<A, B, C>
	{
		public Type Type() => typeof(T);

		public void Run(object o, A a, B b, C c) => this.Awake((T)o, a, b, c);

		public abstract void Awake(T self, A a, B b, C c);
	}

	public abstract class StartSystem<T> : IStartSystem
	{
		public Type Type() => typeof(T);

		public void Run(object o) => this.Start((T)o);

		public abstract void Start(T self);
	}

	public abstract class UpdateSystem<T> : IUpdateSystem
	{
		public Type Type() => typeof(T);

		public void Run(object o) => this.Update((T)o);

		public abstract void Update(T self);
	}

	public abstract class LateUpdateSystem<T> : ILateUpdateSystem
	{
		public Type Type() => typeof(T);

		public void Run(object o) => this.LateUpdate((T)o);

		public abstract void LateUpdate(T self);
	}

	public abstract class LoadSystem<T> : ILoadSystem
	{
		public Type Type() => typeof(T);

		public void Run(object o) => this.Load((T)o);

		public abstract void Load(T self);
	}

	public abstract class ChangeSystem<T> : IChangeSystem
	{
		public Type Type() => typeof(T);

		public void Run(object o) => this.Change((T)o);

		public abstract void Change(T self);
	}

	public abstract class DestroySystem<T> : IDestroySystem
	{
		public Type Type() => typeof(T);

		public void Run(object o) => this.Destroy((T)o);

		public abstract void Destroy(T self);
	}
}
