// Stand-in for Google.Protobuf.FieldCodec (protobuf runtime): how one element of a repeated field
// is tagged, written, sized and read. A number codec whose tag has the length-delimited wire type
// writes its field packed.
using System;

namespace Google.Protobuf
{
	public sealed class FieldCodec<T>
	{
		internal readonly uint Tag;
		internal readonly Action<CodedOutputStream, T> Write;
		internal readonly Func<CodedInputStream, T> Read;
		internal readonly Func<T, int> Size;
		internal readonly bool Packable;
		internal readonly bool Packed;

		internal FieldCodec(uint tag, Action<CodedOutputStream, T> write, Func<CodedInputStream, T> read, Func<T, int> size, bool packable)
		{
			this.Tag = tag;
			this.Write = write;
			this.Read = read;
			this.Size = size;
			this.Packable = packable;
			this.Packed = packable && WireFormat.GetTagWireType(tag) == WireFormat.WireType.LengthDelimited;
		}
	}

	public static class FieldCodec
	{
		public static FieldCodec<int> ForInt32(uint tag)
		{
			return new FieldCodec<int>(tag, (output, value) => output.WriteInt32(value), input => input.ReadInt32(), CodedOutputStream.ComputeInt32Size, true);
		}

		public static FieldCodec<long> ForInt64(uint tag)
		{
			return new FieldCodec<long>(tag, (output, value) => output.WriteInt64(value), input => input.ReadInt64(), CodedOutputStream.ComputeInt64Size, true);
		}

		public static FieldCodec<T> ForMessage<T>(uint tag, MessageParser<T> parser) where T : IMessage
		{
			return new FieldCodec<T>(tag, (output, value) => output.WriteMessage(value), input =>
			{
				T message = parser.CreateTemplate();
				input.ReadMessage(message);
				return message;
			}, value => CodedOutputStream.ComputeMessageSize(value), false);
		}
	}
}
