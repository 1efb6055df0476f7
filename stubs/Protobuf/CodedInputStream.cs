// Stand-in for Google.Protobuf.CodedInputStream (protobuf runtime): reads the protobuf wire format
// from a byte buffer. ReadTag returns 0 at the end of the buffer or of the message being read;
// SkipLastField passes over a field of any wire type.
using System;
using System.IO;
using System.Text;

namespace Google.Protobuf
{
	/// <summary>
	/// Errors surface as InvalidDataException rather than protobuf's
	/// InvalidProtocolBufferException, and there is no recursion limit for nested messages or
	/// groups.
	/// </summary>
	public sealed class CodedInputStream
	{
		private readonly byte[] buffer;
		private int position;
		private int limit;
		private uint lastTag;

		public CodedInputStream(byte[] buffer) : this(buffer, 0, buffer.Length)
		{
		}

		public CodedInputStream(byte[] buffer, int offset, int length)
		{
			this.buffer = buffer;
			this.position = offset;
			this.limit = offset + length;
		}

		public uint ReadTag()
		{
			if (this.position >= this.limit)
			{
				this.lastTag = 0;
				return 0;
			}
			this.lastTag = (uint)this.ReadRawVarint64();
			if (WireFormat.GetTagFieldNumber(this.lastTag) == 0)
			{
				throw new InvalidDataException($"protobuf: invalid tag {this.lastTag}");
			}
			return this.lastTag;
		}

		public void SkipLastField()
		{
			switch (WireFormat.GetTagWireType(this.lastTag))
			{
				case WireFormat.WireType.Varint:
					this.ReadRawVarint64();
					break;
				case WireFormat.WireType.Fixed64:
					this.Skip(8);
					break;
				case WireFormat.WireType.LengthDelimited:
					this.Skip(this.ReadLength());
					break;
				case WireFormat.WireType.Fixed32:
					this.Skip(4);
					break;
				case WireFormat.WireType.StartGroup:
					int fieldNumber = WireFormat.GetTagFieldNumber(this.lastTag);
					while (true)
					{
						uint tag = this.ReadTag();
						if (tag == 0)
						{
							throw new InvalidDataException("protobuf: group not ended");
						}
						if (WireFormat.GetTagWireType(tag) == WireFormat.WireType.EndGroup)
						{
							if (WireFormat.GetTagFieldNumber(tag) != fieldNumber)
							{
								throw new InvalidDataException("protobuf: group ended by another field");
							}
							break;
						}
						this.SkipLastField();
					}
					break;
				default:
					throw new InvalidDataException($"protobuf: cannot skip tag {this.lastTag}");
			}
		}

		public int ReadInt32()
		{
			return (int)this.ReadRawVarint64();
		}

		public long ReadInt64()
		{
			return (long)this.ReadRawVarint64();
		}

		public bool ReadBool()
		{
			return this.ReadRawVarint64() != 0;
		}

		public int ReadEnum()
		{
			return (int)this.ReadRawVarint64();
		}

		public double ReadDouble()
		{
			this.Require(8);
			ulong bits = 0;
			for (int i = 0; i < 8; ++i)
			{
				bits |= (ulong)this.buffer[this.position++] << (8 * i);
			}
			return BitConverter.Int64BitsToDouble((long)bits);
		}

		public string ReadString()
		{
			int length = this.ReadLength();
			this.Require(length);
			string value = Encoding.UTF8.GetString(this.buffer, this.position, length);
			this.position += length;
			return value;
		}

		public ByteString ReadBytes()
		{
			int length = this.ReadLength();
			this.Require(length);
			byte[] bytes = new byte[length];
			Buffer.BlockCopy(this.buffer, this.position, bytes, 0, length);
			this.position += length;
			return ByteString.Wrap(bytes);
		}

		/// <summary>Reads a length-delimited message into builder: its MergeFrom sees only its own bytes.</summary>
		public void ReadMessage(IMessage builder)
		{
			int length = this.ReadLength();
			int oldLimit = this.PushLimit(length);
			builder.MergeFrom(this);
			// Any bytes MergeFrom leaves unread are skipped here, whereas protobuf throws when a
			// message does not end at its limit.
			this.position = this.limit;
			this.limit = oldLimit;
		}

		internal int ReadLength()
		{
			return (int)this.ReadRawVarint64();
		}

		/// <summary>Ends reading at length bytes from here; gives back the limit to restore.</summary>
		internal int PushLimit(int length)
		{
			this.Require(length);
			int oldLimit = this.limit;
			this.limit = this.position + length;
			return oldLimit;
		}

		internal void PopLimit(int oldLimit)
		{
			this.limit = oldLimit;
		}

		internal uint LastTag => this.lastTag;

		internal bool ReachedLimit => this.position >= this.limit;

		private ulong ReadRawVarint64()
		{
			ulong result = 0;
			for (int shift = 0; shift < 64; shift += 7)
			{
				this.Require(1);
				byte b = this.buffer[this.position++];
				result |= (ulong)(b & 0x7F) << shift;
				if (b < 0x80)
				{
					return result;
				}
			}
			throw new InvalidDataException("protobuf: malformed varint");
		}

		private void Skip(int length)
		{
			this.Require(length);
			this.position += length;
		}

		private void Require(int length)
		{
			if (length < 0 || this.limit - this.position < length)
			{
				throw new InvalidDataException("protobuf: truncated message");
			}
		}
	}
}
