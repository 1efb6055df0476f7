using System.IO;
using Google.Protobuf;

namespace ETModel
{
	/// <summary>Writes a message to its protobuf bytes and reads bytes into a message instance.</summary>
	public static class ProtobufHelper
	{
		public static byte[] ToBytes(object message)
		{
			MemoryStream stream = new MemoryStream();
			((IMessage)message).WriteTo(new CodedOutputStream(stream));
			return stream.ToArray();
		}

		public static object FromBytes(object instance, byte[] bytes, int index, int count)
		{
			((IMessage)instance).MergeFrom(new CodedInputStream(bytes, index, count));
			return instance;
		}
	}
}
