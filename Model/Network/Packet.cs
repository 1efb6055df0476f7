using System;
using System.IO;
using System.Threading.Tasks;

namespace ETModel
{
	/// <summary>
	/// A packet on the TCP stream: its size (4 bytes, little-endian, counting what follows), the
	/// opcode (2 bytes, little-endian), then the message's protobuf bytes.
	/// </summary>
	public static class Packet
	{
		public const int SizeLength = 4;
		public const int OpcodeLength = 2;

		public static byte[] Make(ushort opcode, byte[] body)
		{
			byte[] packet = new byte[SizeLength + OpcodeLength + body.Length];
			BitConverter.TryWriteBytes(new Span<byte>(packet, 0, SizeLength), OpcodeLength + body.Length);
			BitConverter.TryWriteBytes(new Span<byte>(packet, SizeLength, OpcodeLength), opcode);
			Buffer.BlockCopy(body, 0, packet, SizeLength + OpcodeLength, body.Length);
			return packet;
		}

		/// <summary>Reads the next packet's opcode and body; null where the stream ends between packets.</summary>
		public static async Task<byte[]> ReadAsync(Stream stream)
		{
			byte[] size = new byte[SizeLength];
			if (!await ReadExactlyAsync(stream, size, true))
			{
				return null;
			}
			int length = BitConverter.ToInt32(size, 0);
			if (length < OpcodeLength)
			{
				throw new InvalidDataException($"packet size {length}");
			}
			byte[] packet = new byte[length];
			await ReadExactlyAsync(stream, packet, false);
			return packet;
		}

		public static ushort Opcode(byte[] packet)
		{
			return BitConverter.ToUInt16(packet, 0);
		}

		private static async Task<bool> ReadExactlyAsync(Stream stream, byte[] buffer, bool mayEnd)
		{
			int read = 0;
			while (read < buffer.Length)
			{
				int count = await stream.ReadAsync(buffer, read, buffer.Length - read);
				if (count == 0)
				{
					if (mayEnd && read == 0)
					{
						return false;
					}
					throw new EndOfStreamException("packet cut off");
				}
				read += count;
			}
			return true;
		}
	}
}
