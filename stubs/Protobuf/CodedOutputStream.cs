// Stand-in for Google.Protobuf.CodedOutputStream (protobuf runtime): writes the protobuf wire format
// to a stream: varints (negative int32 as ten bytes), little-endian doubles, length-delimited
// strings, bytes and messages; and computes the sizes of the same.
using System;
using System.IO;
using System.Text;

namespace Google.Protobuf
{
	public sealed class CodedOutputStream
	{
		private readonly Stream output;

		/// <summary>
		/// Writes go straight to the stream with no buffer here, and the class has no Dispose. The
		/// protobuf runtime buffers what it writes and passes it to the stream only on Flush or
		/// Dispose.
		/// </summary>
		public CodedOutputStream(Stream output)
		{
			this.output = output;
		}

		public void Flush()
		{
			this.output.Flush();
		}

		public void WriteRawTag(byte b1)
		{
			this.output.WriteByte(b1);
		}

		public void WriteRawTag(byte b1, byte b2)
		{
			this.output.WriteByte(b1);
			this.output.WriteByte(b2);
		}

		public void WriteRawTag(byte b1, byte b2, byte b3)
		{
			this.output.WriteByte(b1);
			this.output.WriteByte(b2);
			this.output.WriteByte(b3);
		}

		public void WriteInt32(int value)
		{
			if (value >= 0)
			{
				this.WriteRawVarint64((uint)value);
			}
			else
			{
				this.WriteRawVarint64((ulong)value);
			}
		}

		public void WriteInt64(long value)
		{
			this.WriteRawVarint64((ulong)value);
		}

		public void WriteBool(bool value)
		{
			this.output.WriteByte(value ? (byte)1 : (byte)0);
		}

		public void WriteEnum(int value)
		{
			this.WriteInt32(value);
		}

		public void WriteDouble(double value)
		{
			ulong bits = (ulong)BitConverter.DoubleToInt64Bits(value);
			for (int i = 0; i < 8; ++i)
			{
				this.output.WriteByte((byte)(bits >> (8 * i)));
			}
		}

		public void WriteString(string value)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(value);
			this.WriteLength(bytes.Length);
			this.output.Write(bytes, 0, bytes.Length);
		}

		public void WriteBytes(ByteString value)
		{
			this.WriteLength(value.bytes.Length);
			this.output.Write(value.bytes, 0, value.bytes.Length);
		}

		public void WriteMessage(IMessage value)
		{
			this.WriteLength(value.CalculateSize());
			value.WriteTo(this);
		}

		internal void WriteTag(uint tag)
		{
			this.WriteRawVarint64(tag);
		}

		internal void WriteLength(int length)
		{
			this.WriteRawVarint64((uint)length);
		}

		private void WriteRawVarint64(ulong value)
		{
			while (value > 127)
			{
				this.output.WriteByte((byte)((value & 0x7F) | 0x80));
				value >>= 7;
			}
			this.output.WriteByte((byte)value);
		}

		public static int ComputeInt32Size(int value)
		{
			return value >= 0 ? ComputeRawVarint64Size((uint)value) : 10;
		}

		public static int ComputeInt64Size(long value)
		{
			return ComputeRawVarint64Size((ulong)value);
		}

		public static int ComputeEnumSize(int value)
		{
			return ComputeInt32Size(value);
		}

		public static int ComputeStringSize(string value)
		{
			int byteCount = Encoding.UTF8.GetByteCount(value);
			return ComputeLengthSize(byteCount) + byteCount;
		}

		public static int ComputeBytesSize(ByteString value)
		{
			return ComputeLengthSize(value.bytes.Length) + value.bytes.Length;
		}

		public static int ComputeMessageSize(IMessage value)
		{
			int size = value.CalculateSize();
			return ComputeLengthSize(size) + size;
		}

		internal static int ComputeLengthSize(int length)
		{
			return ComputeRawVarint64Size((uint)length);
		}

		internal static int ComputeRawVarint64Size(ulong value)
		{
			int size = 1;
			while (value > 127)
			{
				value >>= 7;
				++size;
			}
			return size;
		}
	}
}
