/*
 * Encodes and decodes actor message 10172. It reports an EGoodType, a DiffValue, a FinalValue and
 * a PlayerId as fields 1 to 4, plus RpcId as field 90 and ActorId as field 94. The enum goes on
 * the wire as its int value and each long as a varint, so a negative long takes ten bytes. Every
 * field equal to zero is left out, including a Type whose value is 0.
 */
using System;
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
	[MessageAttribute(10172)]
	public class M2C_SysItem : Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		public static Google.Protobuf.MessageParser<M2C_SysItem> Parser
		{
			get
			{
				return _parser;
			}
		}

		private static readonly Google.Protobuf.MessageParser<M2C_SysItem> _parser = new Google.Protobuf.MessageParser<M2C_SysItem>(() => (M2C_SysItem)MessagePool.Instance.Fetch(typeof(M2C_SysItem)));

		public int RpcId { get; set; }

		public long ActorId { get; set; }

		public EGoodType Type { get; set; }

		public long DiffValue { get; set; }

		public long FinalValue { get; set; }

		public long PlayerId { get; set; }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Type != 0 compares against the enum's zero value.
			if (Type != 0)
			{
				output.WriteRawTag(8);
				output.WriteEnum((int)Type);
			}
			if (DiffValue != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(DiffValue);
			}
			if (FinalValue != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(FinalValue);
			}
			if (PlayerId != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(PlayerId);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(0xD0, 0x5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0)
			{
				// ActorId here is field 94, tag 752, written as bytes 0xF0 0x05. MergeFrom reads
				// it back under case 752.
				output.WriteRawTag(0xF0, 0x5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Type != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int)Type);
			}
			if (DiffValue != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(DiffValue);
			}
			if (FinalValue != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(FinalValue);
			}
			if (PlayerId != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PlayerId);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
             // All six fields are reset before reading, so an instance from MessagePool keeps
             // nothing from its previous use.
             Type = 0;
             DiffValue = 0;
            FinalValue = 0;
            PlayerId = 0;
			RpcId = 0;
			ActorId = 0;

			uint tag;
			
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						{
							// ReadEnum returns a raw int, so a value with no EGoodType member is
							// kept as that number, not rejected.
							Type = (EGoodType)input.ReadEnum();
						}
						break;
					case 16:
						{
							DiffValue = input.ReadInt64();
						}
						break;
					case 24:
						{
							FinalValue = input.ReadInt64();
						}
						break;
					case 32:
						{
							PlayerId = input.ReadInt64();
						}
						break;
					case 720:
						{
							RpcId = input.ReadInt32();
						}
						break;
					case 752:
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
