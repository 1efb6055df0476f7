/*
 * Encodes and decodes request 10177, which carries an AccountId as int64 field 1, with RpcId and
 * ActorId as fields 90 and 91. It implements IRequest but not IActorRequest.
 */
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
	[MessageAttribute(10177)]
	public class MH_PlayerInfoRequest : Google.Protobuf.IMessage, IRequest, IMessage
	{
		public static Google.Protobuf.MessageParser<MH_PlayerInfoRequest> Parser
		{
			get
			{
				return _parser;
			}
		}

		private static readonly Google.Protobuf.MessageParser<MH_PlayerInfoRequest> _parser = new Google.Protobuf.MessageParser<MH_PlayerInfoRequest>(() => (MH_PlayerInfoRequest)MessagePool.Instance.Fetch(typeof(MH_PlayerInfoRequest)) as MH_PlayerInfoRequest);

		public int RpcId { get; set; }

		public long ActorId { get; set; }

		public long AccountId { get; set; }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (AccountId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(AccountId);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(0xD0, 0x5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0)
			{
				output.WriteRawTag(0xD8, 0x5);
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
			if (AccountId != 0L)
			{
				// AccountId costs 1 tag byte plus its varint, so an AccountId of 150 takes 2
				// bytes, for 3 in all.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(AccountId);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// All three fields are cleared first, because the parser fetches instances from
			// MessagePool and MergeFrom only sets fields present in the input.
			AccountId = 0L;
			RpcId = 0;
			ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						{
							AccountId = input.ReadInt64();
						}
						break;
					case 720:
						{
							RpcId = input.ReadInt32();
						}
						break;
					case 728:
						{
							ActorId = input.ReadInt64();
						}
						break;
					default:
						{
							// Tags other than 8, 720 and 728 are skipped without error.
							input.SkipLastField();
						}
						break;
				}
			}
		}
	}
}
