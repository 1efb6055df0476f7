/*
 * An update hook that reports its Type and runs on an untyped object.
 */
using System;

namespace ETHotfix
{
	public interface IUpdateSystem
	{
		Type Type();
		void Run(object o);
	}
}
