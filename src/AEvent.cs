/*
 * Base classes that turn IEvent's untyped Handle overloads of zero to three arguments into one
 * typed abstract Run. Each class serves only the overload matching its number of type parameters
 * and throws NotSupportedException from the rest, so an event raised with the wrong count of
 * arguments fails at dispatch. Arguments are cast, so a mismatched type throws
 * InvalidCastException.
 */
using System;

namespace ETHotfix
{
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
		/// A null argument passes through when A is a reference type, but unboxing null to a value
		/// type throws NullReferenceException.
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

		public void Handle(object a, object b, object c) => this.Run((A)a, (B)b, (C)c);

		public abstract void Run(A a, B b, C c);
	}
}
