/*
 * A start hook that names the Type it serves and runs on an untyped object.
 */
using System;

namespace ETHotfix
{
	public interface IStartSystem
	{
		Type Type();
		void Run(object o);
	}
}
