/*
 * Declares the system and event shapes that tie handlers to component types. Each system's Type()
 * returns its T, by which a dispatcher can key it, and its Run takes the component as object and
 * casts it to T before calling the typed abstract method. Awake systems take zero to three extra
 * arguments, each implementing IAwakeSystem plus the matching IAwake interface. Events implement
 * all four Handle overloads, but only the one matching their arity runs.
 */
using System;

namespace ETModel
{
	/// <summary>
	/// Gives the component type an awake system serves, while the arguments pass through one of the
	/// IAwake interfaces below.
	/// </summary>
	public interface IAwakeSystem
	{
		Type Type();
	}

	public interface IAwake
	{
		void Run(object o);
	}

	public interface IAwake<A>
	{
		void Run(object o, A a);
	}

	public interface IAwake<A, B>
	{
		void Run(object o, A a, B b);
	}

	public interface IAwake<A, B, C>
	{
		void Run(object o, A a, B b, C c);
	}

	/// <summary>One callback of a component type: Start, Update, LateUpdate, Load, Change or Destroy.</summary>
	public interface ISystem
	{
		Type Type();
		void Run(object o);
	}

	/// <summary>
	/// These marker interfaces add no members, so a dispatcher can tell Start from Update and the
	/// rest only by which one a system implements.
	/// </summary>
	public interface IStartSystem : ISystem
	{
	}

	public interface IUpdateSystem : ISystem
	{
	}

	public interface ILateUpdateSystem : ISystem
	{
	}

	public interface ILoadSystem : ISystem
	{
	}

	public interface IChangeSystem : ISystem
	{
	}

	public interface IDestroySystem : ISystem
	{
	}

	public abstract class AwakeSystem<T> : IAwakeSystem, IAwake
	{
		public Type Type() => typeof(T);

		/// <summary>
		/// The cast throws InvalidCastException when o is not a T, so a system may only be run on
		/// components of its Type().
		/// </summary>
		public void Run(object o) => this.Awake((T)o);

		public abstract void Awake(T self);
	}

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

	public interface IEvent
	{
		void Handle();
		void Handle(object a);
		void Handle(object a, object b);
		void Handle(object a, object b, object c);
	}

	/// <summary>
	/// Only the parameterless Handle runs, and an overload with arguments throws
	/// NotSupportedException, so the caller must use the overload whose count matches the event's
	/// type arguments.
	/// </summary>
	public abstract class AEvent : IEvent
	{
		public void Handle() => this.Run();

		public void Handle(object a) => throw new NotSupportedException();

		public void Handle(object a, object b) => throw new NotSupportedException();

		public void Handle(object a, object b, object c) => throw new NotSupportedException();

		public abstract void Run();
	}

	public abstract class AEvent<A> : IEvent
	{
		public void Handle() => throw new NotSupportedException();

		/// <summary>
		/// The argument is cast to A, so null passes only when A is a reference or nullable type,
		/// and a wrong type throws InvalidCastException.
		/// </summary>
		public void Handle(object a) => this.Run((A)a);

		public void Handle(object a, object b) => throw new NotSupportedException();

		public void Handle(object a, object b, object c) => throw new NotSupportedException();

		public abstract void Run(A a);
	}

	public abstract class AEvent<A, B> : IEvent
	{
		public void Handle() => throw new NotSupportedException();

		public void Handle(object a) => throw new NotSupportedException();

		public void Handle(object a, object b) => this.Run((A)a, (B)b);

		public void Handle(object a, object b, object c) => throw new NotSupportedException();

		public abstract void Run(A a, B b);
	}

	public abstract class AEvent<A, B, C> : IEvent
	{
		public void Handle() => throw new NotSupportedException();

		public void Handle(object a) => throw new NotSupportedException();

		public void Handle(object a, object b) => throw new NotSupportedException();

		/// <summary>
		/// Arguments are cast in order, so passing them swapped throws unless their types happen to
		/// agree.
		/// </summary>
		public void Handle(object a, object b, object c) => this.Run((A)a, (B)b, (C)c);

		public abstract void Run(A a, B b, C c);
	}
}
