/*
 * A load hook that reports the Type it serves and runs on an untyped object.
 */
using System;

namespace ETHotfix
{
	public interface ILoadSystem
	{
		Type Type();
		void Run(object o);
	}
}
