/*
 * A destroy hook that reports its Type and runs on an untyped object.
 */
using System;

namespace ETHotfix
{
	public interface IDestroySystem
	{
		Type Type();
		void Run(object o);
	}
}
