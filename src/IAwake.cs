/*
 * Awake callbacks that take a target object plus zero to three typed arguments, and a separate
 * IAwakeSystem that reports a Type.
 */
using System;

namespace ETHotfix
{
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

	public interface IAwakeSystem
	{
		Type Type();
	}
}
