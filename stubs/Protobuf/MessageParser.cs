// Stand-in for Google.Protobuf.MessageParser<T> (protobuf runtime): makes the empty instance a
// message is read into (the generated messages take theirs from the message pool).
using System;

namespace Google.Protobuf
{
	public class MessageParser<T> where T : IMessage
	{
		private readonly Func<T> factory;

		public MessageParser(Func<T> factory)
		{
			this.factory = factory;
		}

		internal T CreateTemplate()
		{
			return this.factory();
		}
	}
}
