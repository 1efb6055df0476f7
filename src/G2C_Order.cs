/*
 * Carries a result holding two nested M_Rewardss payloads, a count and an index, three flags and
 * two strings, plus call and actor ids, in protobuf wire format. WriteTo omits nulls, zeros, false
 * flags and empty strings, and CalculateSize counts exactly that set. MergeFrom hands any existing
 * reward objects to MessagePool.Instance.Recycle, clears every field and then reads tags until the
 * input ends. The nested rewards travel as length-delimited messages under tags 10 and 50.
 */
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
	[Message(10062)]
	public class G2C_Order : Google.Protobuf.IMessage, IActorMessage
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
		public static Google.Protobuf.MessageParser<G2C_Order> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<G2C_Order> _parser = new Google.Protobuf.MessageParser<G2C_Order>(() => (G2C_Order)MessagePool.Instance.Fetch(typeof(G2C_Order)));
		M_Rewardss reward_ = null;
		public M_Rewardss Reward
		{
			get
			{
				return this.reward_;
			}
			set
			{
				this.reward_ = value;
			}
		}
		int zhuanPanNum_ = default(int);
		public int ZhuanPanNum
		{
			get
			{
				return this.zhuanPanNum_;
			}
			set
			{
				this.zhuanPanNum_ = value;
			}
		}
		bool isBinding_ = default(bool);
		public bool IsBinding
		{
			get
			{
				return this.isBinding_;
			}
			set
			{
				this.isBinding_ = value;
			}
		}
		bool isCharge_ = default(bool);
		public bool IsCharge
		{
			get
			{
				return this.isCharge_;
			}
			set
			{
				this.isCharge_ = value;
			}
		}
		bool isVerifySuccess_ = default(bool);
		public bool IsVerifySuccess
		{
			get
			{
				return this.isVerifySuccess_;
			}
			set
			{
				this.isVerifySuccess_ = value;
			}
		}
		M_Rewardss zhuanPanReward_ = null;
		public M_Rewardss ZhuanPanReward
		{
			get
			{
				return this.zhuanPanReward_;
			}
			set
			{
				this.zhuanPanReward_ = value;
			}
		}
		int zhuanPanIndex_ = default(int);
		public int ZhuanPanIndex
		{
			get
			{
				return this.zhuanPanIndex_;
			}
			set
			{
				this.zhuanPanIndex_ = value;
			}
		}
		/// <summary>
		/// Like ProductId, this string is guarded by CheckNotNull, so it is empty rather than null
		/// when unset, and WriteTo can read its Length with no null test.
		/// </summary>
		string transactionID_ = "";
		public string TransactionID
		{
			get
			{
				return this.transactionID_;
			}
			set
			{
				this.transactionID_ = Google.Protobuf.ProtoPreconditions.CheckNotNull<string>(value, "value");
			}
		}
		string productId_ = "";
		public string ProductId
		{
			get
			{
				return this.productId_;
			}
			set
			{
				this.productId_ = Google.Protobuf.ProtoPreconditions.CheckNotNull<string>(value, "value");
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (reward_ != null)
			{
				// WriteMessage puts the nested message's length as a varint before its body;
				// ComputeMessageSize in CalculateSize counts that prefix too.
				output.WriteRawTag(10);
				output.WriteMessage(Reward);
			}
			if (ZhuanPanNum != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(ZhuanPanNum);
			}
			// A flag is sent only when true, as one tag byte and the value byte 1, which is why
			// CalculateSize adds 1 + 1 for each flag.
			if (IsBinding != false)
			{
				output.WriteRawTag(24);
				output.WriteBool(IsBinding);
			}
			if (IsCharge != false)
			{
				output.WriteRawTag(32);
				output.WriteBool(IsCharge);
			}
			if (IsVerifySuccess != false)
			{
				output.WriteRawTag(40);
				output.WriteBool(IsVerifySuccess);
			}
			if (zhuanPanReward_ != null)
			{
				output.WriteRawTag(50);
				output.WriteMessage(ZhuanPanReward);
			}
			if (ZhuanPanIndex != 0)
			{
				output.WriteRawTag(56);
				output.WriteInt32(ZhuanPanIndex);
			}
			if (TransactionID.Length != 0)
			{
				// Tags 66 and 74 are fields 8 and 9 with wire type 2, the length-delimited form
				// used for strings.
				output.WriteRawTag(66);
				output.WriteString(TransactionID);
			}
			if (ProductId.Length != 0)
			{
				output.WriteRawTag(74);
				output.WriteString(ProductId);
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
			if (reward_ != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(Reward);
			}
			if (ZhuanPanNum != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(ZhuanPanNum);
			}
			if (IsBinding != false)
			{
				size += 1 + 1;
			}
			if (IsCharge != false)
			{
				size += 1 + 1;
			}
			if (IsVerifySuccess != false)
			{
				size += 1 + 1;
			}
			if (zhuanPanReward_ != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(ZhuanPanReward);
			}
			if (ZhuanPanIndex != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(ZhuanPanIndex);
			}
			if (TransactionID.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(TransactionID);
			}
			if (ProductId.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(ProductId);
			}
			return size;
		}
		/// <summary>
		/// The old reward objects are passed to MessagePool.Instance.Recycle before the references
		/// are dropped. A caller still holding the old Reward or ZhuanPanReward after this call
		/// holds an object already given to Recycle.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			if(reward_ != null)
			{
				MessagePool.Instance.Recycle(Reward);
			}
			Reward = null;
			ZhuanPanNum = default(int);
			IsBinding = default(bool);
			IsCharge = default(bool);
			IsVerifySuccess = default(bool);
			if(zhuanPanReward_ != null)
			{
				MessagePool.Instance.Recycle(ZhuanPanReward);
			}
			ZhuanPanReward = null;
			ZhuanPanIndex = default(int);
			TransactionID = "";
			ProductId = "";
			RpcId = default(int);
			ActorId = default(long);
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					// A tag that matches no case is skipped together with its payload.
					default:
						input.SkipLastField();
						break;
					case 10:
						{
							// Reward was set to null above, so the first tag 10 allocates a fresh
							// M_Rewardss with new, not through the pool. A second tag 10 in the
							// same input merges into that same instance instead of replacing it.
							if (reward_ == null)
							{
								Reward = new M_Rewardss();
							}
							input.ReadMessage(Reward);
							break;
						}
					case 16:
						{
							ZhuanPanNum = input.ReadInt32();
							break;
						}
					case 24:
						{
							IsBinding = input.ReadBool();
							break;
						}
					case 32:
						{
							IsCharge = input.ReadBool();
							break;
						}
					case 40:
						{
							IsVerifySuccess = input.ReadBool();
							break;
						}
					case 50:
						{
							// ZhuanPanReward follows the same rule under tag 50, which is field 6,
							// length-delimited.
							if (zhuanPanReward_ == null)
							{
								ZhuanPanReward = new M_Rewardss();
							}
							input.ReadMessage(ZhuanPanReward);
							break;
						}
					case 56:
						{
							ZhuanPanIndex = input.ReadInt32();
							break;
						}
					case 66:
						{
							TransactionID = input.ReadString();
							break;
						}
					case 74:
						{
							ProductId = input.ReadString();
							break;
						}
					// RpcId and ActorId use tags 720 and 752 (fields 90 and 94), which need
					// two-byte tags; this matches the 2 + terms in CalculateSize.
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
