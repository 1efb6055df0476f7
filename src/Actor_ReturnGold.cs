/*
 * Encodes and decodes actor message 10179, which carries a Gold amount and an ActorId, in protobuf
 * wire format. WriteTo and CalculateSize must agree byte for byte, and MergeFrom reads the same
 * tags back. Zero values are never written and decode back as zero.
 */
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
	[MessageAttribute(10179)]
	public class Actor_ReturnGold : Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		public static Google.Protobuf.MessageParser<Actor_ReturnGold> Parser
		{
			get
			{
				return _parser;
			}
		}

		/// <summary>
		/// The parser takes its instances from MessagePool, so MergeFrom must reset every field
		/// before reading.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<Actor_ReturnGold> _parser = new Google.Protobuf.MessageParser<Actor_ReturnGold>(() => (Actor_ReturnGold)MessagePool.Instance.Fetch(typeof(Actor_ReturnGold)) as Actor_ReturnGold);
		public long ActorId { get; set; }

		public long Gold { get; set; }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (Gold != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Gold);
			}
			if (ActorId != 0)
			{
				// ActorId is field 90 as a varint. Its tag 720 takes two varint bytes, 0xD0 then
				// 0x05, which is why CalculateSize adds 2 for it.
				output.WriteRawTag(0xD0, 0x5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (ActorId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Gold != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Gold);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			Gold = 0L;
			ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						{
							Gold = input.ReadInt64();
						}
						break;
					case 720:
						{
							ActorId = input.ReadInt64();
						}
						break;
					default:
						{
							input.SkipLastField();
						}
						break;
				}
			}
		}
	}
}
