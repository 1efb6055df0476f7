/*
 * Encodes and decodes actor message 10180. It carries RemainedJJJNum and SignInDays as int32
 * fields 1 and 2, and ActorId as field 90. Zeros are left out on write, so a count of 0 and an
 * absent field read back the same.
 */
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
	[MessageAttribute(10180)]
	public class C_ResetDailyInfo : Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		public static Google.Protobuf.MessageParser<C_ResetDailyInfo> Parser
		{
			get
			{
				return _parser;
			}
		}

		/// <summary>
		/// MergeFrom clears all three fields before reading, since the parser takes its instances
		/// from MessagePool.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<C_ResetDailyInfo> _parser = new Google.Protobuf.MessageParser<C_ResetDailyInfo>(() => (C_ResetDailyInfo)MessagePool.Instance.Fetch(typeof(C_ResetDailyInfo)) as C_ResetDailyInfo);

		public long ActorId { get; set; }

		public int RemainedJJJNum { get; set; }

		public int SignInDays { get; set; }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (RemainedJJJNum != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(RemainedJJJNum);
			}
			if (SignInDays != 0)
			{
				// Tag 16 is field 2 with varint wire type: 2 << 3 | 0.
				output.WriteRawTag(16);
				output.WriteInt32(SignInDays);
			}
			if (ActorId != 0)
			{
				output.WriteRawTag(0xD0, 0x5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (ActorId != 0)
			{
				// ActorId's tag 720 needs two varint bytes, so it costs 2 plus the value's size.
				// The int32 fields have one-byte tags and cost 1 plus theirs, so a SignInDays of 7
				// takes 2 bytes.
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (RemainedJJJNum != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RemainedJJJNum);
			}
			if (SignInDays != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(SignInDays);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			RemainedJJJNum = 0;
			SignInDays = 0;
			ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						{
							RemainedJJJNum = input.ReadInt32();
						}
						break;
					case 16:
						{
							SignInDays = input.ReadInt32();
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
