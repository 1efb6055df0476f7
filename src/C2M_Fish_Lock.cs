/*
 * Holds a lock request naming a role and three fish identifiers, plus call and actor ids, and
 * encodes them in protobuf wire format. WriteTo writes each non-zero field, and CalculateSize must
 * count the same fields with the same tag widths. MergeFrom resets everything and then reads tags
 * until ReadTag returns 0 at the end of the input. Parser obtains the instances it fills from
 * MessagePool.Instance.Fetch.
 */
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
	[Message(10065)]
	public class C2M_Fish_Lock : Google.Protobuf.IMessage, IActorMapMessage
	{
		int rpcId_ = default(int);
		public int RpcId
		{
			get
			{
				return this.rpcId_;
			}
			set
			{
				this.rpcId_ = value;
			}
		}
		long actorId_ = default(long);
		public long ActorId
		{
			get
			{
				return this.actorId_;
			}
			set
			{
				this.actorId_ = value;
			}
		}
		public static Google.Protobuf.MessageParser<C2M_Fish_Lock> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<C2M_Fish_Lock> _parser = new Google.Protobuf.MessageParser<C2M_Fish_Lock>(() => (C2M_Fish_Lock)MessagePool.Instance.Fetch(typeof(C2M_Fish_Lock)));
		long roleId_ = default(long);
		public long RoleId
		{
			get
			{
				return this.roleId_;
			}
			set
			{
				this.roleId_ = value;
			}
		}
		int nLockFishId_ = default(int);
		public int NLockFishId
		{
			get
			{
				return this.nLockFishId_;
			}
			set
			{
				this.nLockFishId_ = value;
			}
		}
		int nLockFishType_ = default(int);
		public int NLockFishType
		{
			get
			{
				return this.nLockFishType_;
			}
			set
			{
				this.nLockFishType_ = value;
			}
		}
		long nLockInsFishID_ = default(long);
		public long NLockInsFishID
		{
			get
			{
				return this.nLockInsFishID_;
			}
			set
			{
				this.nLockInsFishID_ = value;
			}
		}
		/// <summary>
		/// A tag is the field number times eight plus the wire type, so 8, 16, 24 and 32 are fields
		/// 1 to 4 as varints and fit in one byte. RpcId and ActorId sit at fields 90 and 94, whose
		/// tags need two varint bytes.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (RoleId != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt64(RoleId);
			}
			if (NLockFishId != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(NLockFishId);
			}
			if (NLockFishType != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(NLockFishType);
			}
			if (NLockInsFishID != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt64(NLockInsFishID);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0)
			{
				// The bytes 240,5 decode as 112 + 5*128 = 752, field 94 with wire type 0, which
				// MergeFrom matches below.
				output.WriteRawTag(240, 5);
				output.WriteInt64(ActorId);
			}
		}
		/// <summary>
		/// The terms are summed in a different order from WriteTo, but the total is the same. For
		/// NLockFishId = 300 the term is 1 tag byte plus 2 value bytes, 3 in all. A negative int32
		/// costs 10 value bytes because it is sign-extended to 64 bits.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (RoleId != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(RoleId);
			}
			if (NLockFishId != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(NLockFishId);
			}
			if (NLockFishType != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(NLockFishType);
			}
			if (NLockInsFishID != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(NLockInsFishID);
			}
			return size;
		}
		/// <summary>
		/// Clearing every field first means a field absent from the input ends up zero instead of
		/// keeping a value from an earlier use of the instance.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			RoleId = default(long);
			NLockFishId = default(int);
			NLockFishType = default(int);
			NLockInsFishID = default(long);
			RpcId = default(int);
			ActorId = default(long);
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					// Unknown tags are skipped. This includes a known field number that arrives
					// with another wire type, because the tag value includes the wire type.
					default:
						input.SkipLastField();
						break;
					case 8:
						{
							RoleId = input.ReadInt64();
							break;
						}
					case 16:
						{
							NLockFishId = input.ReadInt32();
							break;
						}
					case 24:
						{
							NLockFishType = input.ReadInt32();
							break;
						}
					case 32:
						{
							NLockInsFishID = input.ReadInt64();
							break;
						}
					case 720:
						{
							RpcId = input.ReadInt32();
							break;
						}
					case 752:
						{
							ActorId = input.ReadInt64();
							break;
						}
				}
			}
		}
	}
}
