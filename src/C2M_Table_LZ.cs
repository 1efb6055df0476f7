/*
 * Encodes a request carrying a single Index plus call and actor ids in protobuf wire format.
 * WriteTo, CalculateSize and MergeFrom are kept in step on three tags: 8 for Index, 720 for RpcId
 * and 752 for ActorId.
 */
using System;
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
	[Message(10063)]
	public class C2M_Table_LZ : Google.Protobuf.IMessage, IActorMapRequest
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
		public static Google.Protobuf.MessageParser<C2M_Table_LZ> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<C2M_Table_LZ> _parser = new Google.Protobuf.MessageParser<C2M_Table_LZ>(() => (C2M_Table_LZ)MessagePool.Instance.Fetch(typeof(C2M_Table_LZ)));
		int index_ = default(int);
		public int Index
		{
			get
			{
				return this.index_;
			}
			set
			{
				this.index_ = value;
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// An Index of zero is never written, so a receiver cannot tell zero from an absent
			// field; both read back as zero.
			if (Index != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Index);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0)
			{
				output.WriteRawTag(240, 5);
				output.WriteInt64(ActorId);
			}
		}
		/// <summary>
		/// With Index = 5 and RpcId = 1, the size is 1+1 for Index plus 2+1 for RpcId, 5 bytes in
		/// all. ActorId adds nothing while it is zero.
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
			if (Index != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Index);
			}
			return size;
		}
		/// <summary>
		/// All three fields are reset before the loop, so this replaces the content rather than
		/// adding to it.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			Index = default(int);
			RpcId = default(int);
			ActorId = default(long);
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					// A tag other than the three known ones is skipped with its payload, and
					// parsing goes on.
					default:
						input.SkipLastField();
						break;
					case 8:
						{
							Index = input.ReadInt32();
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
