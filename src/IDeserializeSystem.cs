/*
 * A deserialize hook that names its Type and runs on an untyped object.
 */
using System;

namespace ETHotfix
{
	public interface IDeserializeSystem
	{
		Type Type();
		void Run(object o);
	}
}
