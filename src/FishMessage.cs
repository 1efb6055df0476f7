/*
 * Codes the fish game's protobuf messages by hand. The client sends a hit request naming a main
 * fish, auxiliary fish ids and two int values. The server sends a role's gold, a list of
 * M_Fish_Odds entries, a background change and an empty notice. Every class follows one pattern:
 * WriteTo writes non-default fields by ascending field number, and CalculateSize counts exactly
 * those bytes. MergeFrom resets all fields, then reads tags until the input ends and skips unknown
 * ones. RpcId and ActorId are fields 90 and 93, with two-byte tags 208, 5 and 232, 5.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(10621)]
	public class C2M_Fish_Lock_HitFish : Google.Protobuf.IMessage, IActorMapMessage
	{
		/// <summary>
		/// The parser gets its instances from MessagePool, which is why every MergeFrom clears its
		/// fields before reading.
		/// </summary>
		private static readonly MessageParser<C2M_Fish_Lock_HitFish> _parser = new MessageParser<C2M_Fish_Lock_HitFish>(() => (C2M_Fish_Lock_HitFish)MessagePool.Instance.Fetch(typeof(C2M_Fish_Lock_HitFish)));
		public static MessageParser<C2M_Fish_Lock_HitFish> Parser { get { return _parser; } }

		/// <summary>
		/// Tag 34 is field 4 with wire type 2, so AuxiliaryFish is written packed: one tag, a byte
		/// length, then the varints of all the ids.
		/// </summary>
		private static readonly FieldCodec<long> _repeated_auxiliaryFish_codec = FieldCodec.ForInt64(34);

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		private long mainFishId_;
		public long MainFishId
		{
			get { return mainFishId_; }
			set { mainFishId_ = value; }
		}

		private int pb_;
		public int Pb
		{
			get { return pb_; }
			set { pb_ = value; }
		}

		private int num_;
		public int Num
		{
			get { return num_; }
			set { num_ = value; }
		}

		/// <summary>
		/// WriteTo, CalculateSize and MergeFrom use this list directly, so it must not be set to
		/// null.
		/// </summary>
		private RepeatedField<long> auxiliaryFish_ = new RepeatedField<long>();
		public RepeatedField<long> AuxiliaryFish
		{
			get { return auxiliaryFish_; }
			set { auxiliaryFish_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (MainFishId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(MainFishId);
			}
			if (Pb != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Pb);
			}
			if (Num != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Num);
			}
			// An empty list writes nothing. Ids 1 and 2 write 34, 2, 1, 2, four bytes, and
			// CalculateSize counts the same four.
			auxiliaryFish_.WriteTo(output, _repeated_auxiliaryFish_codec);
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (MainFishId != 0L)
			{
				// MainFishId 1000 costs 1 tag byte plus 2 varint bytes; a negative id takes 10
				// varint bytes.
				size += 1 + CodedOutputStream.ComputeInt64Size(MainFishId);
			}
			if (Pb != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Pb);
			}
			if (Num != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Num);
			}
			size += auxiliaryFish_.CalculateSize(_repeated_auxiliaryFish_codec);
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			mainFishId_ = 0L;
			pb_ = 0;
			num_ = 0;
			auxiliaryFish_.Clear();
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Unknown tags are skipped, so fields added by a newer sender do not break
					// parsing.
					default:
						input.SkipLastField();
						break;
					case 8:
						MainFishId = input.ReadInt64();
						break;
					case 16:
						Pb = input.ReadInt32();
						break;
					case 24:
						Num = input.ReadInt32();
						break;
					// Case 32 accepts the same ids sent one at a time, unpacked, so both encodings
					// of field 4 merge into the list.
					case 32:
					case 34:
						// AddEntriesFrom appends; the Clear above keeps ids from an earlier use of
						// this instance out of the list.
						auxiliaryFish_.AddEntriesFrom(input, _repeated_auxiliaryFish_codec);
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10622)]
	public class M2C_Fish_Lock_HitFish : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<M2C_Fish_Lock_HitFish> _parser = new MessageParser<M2C_Fish_Lock_HitFish>(() => (M2C_Fish_Lock_HitFish)MessagePool.Instance.Fetch(typeof(M2C_Fish_Lock_HitFish)));
		public static MessageParser<M2C_Fish_Lock_HitFish> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		private long roleId_;
		public long RoleId
		{
			get { return roleId_; }
			set { roleId_ = value; }
		}

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		/// <summary>
		/// RoleId is field 1 (tag 8) and Gold is field 2 (tag 16). Each is a varint int64, written
		/// only when nonzero.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (RoleId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(RoleId);
			}
			if (Gold != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Gold);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RoleId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(RoleId);
			}
			if (Gold != 0L)
			{
				// Gold 1000 adds 1 + 2 = 3 bytes; a negative Gold adds 1 + 10.
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			roleId_ = 0L;
			gold_ = 0L;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						RoleId = input.ReadInt64();
						break;
					case 16:
						Gold = input.ReadInt64();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10623)]
	public class M2C_Fish_Odds : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<M2C_Fish_Odds> _parser = new MessageParser<M2C_Fish_Odds>(() => (M2C_Fish_Odds)MessagePool.Instance.Fetch(typeof(M2C_Fish_Odds)));
		public static MessageParser<M2C_Fish_Odds> Parser { get { return _parser; } }

		/// <summary>
		/// Tag 10 is field 1, length-delimited: each M_Fish_Odds entry is written with its own tag,
		/// byte length and body.
		/// </summary>
		private static readonly FieldCodec<M_Fish_Odds> _repeated_list_codec = FieldCodec.ForMessage(10, M_Fish_Odds.Parser);

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		private RepeatedField<M_Fish_Odds> list_ = new RepeatedField<M_Fish_Odds>();
		public RepeatedField<M_Fish_Odds> List
		{
			get { return list_; }
			set { list_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			list_.WriteTo(output, _repeated_list_codec);
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			// The list's size includes every entry's tag and length prefix, as computed by the
			// codec.
			size += list_.CalculateSize(_repeated_list_codec);
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Clear drops entries from an earlier use, so a reused instance does not keep old odds
			// in front of the new ones.
			list_.Clear();
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						// Each tag 10 in the input is one entry, parsed with M_Fish_Odds.Parser
						// and appended.
						list_.AddEntriesFrom(input, _repeated_list_codec);
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10624)]
	public class M2C_BG : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<M2C_BG> _parser = new MessageParser<M2C_BG>(() => (M2C_BG)MessagePool.Instance.Fetch(typeof(M2C_BG)));
		public static MessageParser<M2C_BG> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		private int bgIndex_;
		public int BgIndex
		{
			get { return bgIndex_; }
			set { bgIndex_ = value; }
		}

		/// <summary>
		/// IsFishComming is field 2 with tag 16, a varint of 0 or 1.
		/// </summary>
		private bool isFishComming_;
		public bool IsFishComming
		{
			get { return isFishComming_; }
			set { isFishComming_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (BgIndex != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(BgIndex);
			}
			// False is the default and is not sent, so a receiver reads a missing field 2 as
			// false.
			if (IsFishComming)
			{
				output.WriteRawTag(16);
				output.WriteBool(IsFishComming);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (BgIndex != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(BgIndex);
			}
			if (IsFishComming)
			{
				// A true bool always takes one tag byte and one value byte.
				size += 1 + 1;
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			bgIndex_ = 0;
			isFishComming_ = false;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						BgIndex = input.ReadInt32();
						break;
					case 16:
						IsFishComming = input.ReadBool();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10625)]
	public class M2C_HNG : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<M2C_HNG> _parser = new MessageParser<M2C_HNG>(() => (M2C_HNG)MessagePool.Instance.Fetch(typeof(M2C_HNG)));
		public static MessageParser<M2C_HNG> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		/// <summary>
		/// M2C_HNG has no payload of its own. With RpcId and ActorId both zero, it encodes to no
		/// bytes and CalculateSize returns 0.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}
}
