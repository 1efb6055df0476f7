/*
 * A change hook that names the Type it serves and runs on an untyped object.
 */
using System;

namespace ETHotfix
{
	public interface IChangeSystem
	{
		Type Type();
		void Run(object o);
	}
}
