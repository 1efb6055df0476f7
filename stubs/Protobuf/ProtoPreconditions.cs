// Stand-in for Google.Protobuf.ProtoPreconditions (protobuf runtime): refuses null field values.
using System;

namespace Google.Protobuf
{
	public static class ProtoPreconditions
	{
		public static T CheckNotNull<T>(T value, string name) where T : class
		{
			if (value == null)
			{
				throw new ArgumentNullException(name);
			}
			return value;
		}
	}
}
