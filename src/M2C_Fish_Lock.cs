/*
 * Holds a role id and three fish identifiers, together with call and actor ids, and moves them
 * through protobuf wire format. It uses the same field numbers and tags as C2M_Fish_Lock, so bytes
 * written by one type parse as the other. WriteTo and CalculateSize must agree on which fields are
 * present, and MergeFrom clears all six before reading.
 */
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
	[Message(10066)]
	public class M2C_Fish_Lock : Google.Protobuf.IMessage, IActorMessage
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
		public static Google.Protobuf.MessageParser<M2C_Fish_Lock> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<M2C_Fish_Lock> _parser = new Google.Protobuf.MessageParser<M2C_Fish_Lock>(() => (M2C_Fish_Lock)MessagePool.Instance.Fetch(typeof(M2C_Fish_Lock)));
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
		/// Each field is written only when non-zero. Fields 1 to 4 take one-byte tags (8, 16, 24
		/// and 32, all varint), while fields 90 and 94 take two-byte tags.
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
				// 240,5 is the two-byte varint for 752, that is field 94 shifted left by three
				// with wire type 0.
				output.WriteRawTag(240, 5);
				output.WriteInt64(ActorId);
			}
		}
		/// <summary>
		/// The result must equal the bytes WriteTo produces. With RoleId = 1 and NLockInsFishID =
		/// 200, that is 1+1 plus 1+2, 5 bytes. A negative NLockFishType would cost 1 + 10, because
		/// int32 negatives are sign-extended.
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
		/// Resetting first makes a missing field read as zero, so the result reflects only this
		/// input.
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
					// Unknown tags, or a known field number sent with a different wire type, are
					// skipped rather than failing the parse.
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
