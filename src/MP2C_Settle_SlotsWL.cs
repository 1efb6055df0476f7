/*
 * Pushes a settlement result of the WL slot game to the client as message number 10216. It carries
 * State, a nested M_Slots_WL_Info in Info, TotalGold and IsFreeGame on fields 1–4, with RpcId and
 * ActorId on fields 90 and 91. TotalGold is field 3 and IsFreeGame field 4 here, the reverse of
 * MP2C_Settle_SlotsFFF, so neither class can parse the other's body. Defaults are omitted on write
 * and reset before each read, as in the other messages.
 */
namespace ETHotfix
{
	[ETModel.Message(10216)]
	public class MP2C_Settle_SlotsWL : Google.Protobuf.IMessage, IActorMessage
	{
		/// <summary>
		/// Parsed instances come from the pool, so MergeFrom must clear every backing field before
		/// reading.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<MP2C_Settle_SlotsWL> _parser = new Google.Protobuf.MessageParser<MP2C_Settle_SlotsWL>(() => (MP2C_Settle_SlotsWL)MessagePool.Instance.Fetch(typeof(MP2C_Settle_SlotsWL)));

		private int rpcId_;

		private long actorId_;

		private int state_;

		private M_Slots_WL_Info info_;

		private long totalGold_;

		private bool isFreeGame_;

		public static Google.Protobuf.MessageParser<MP2C_Settle_SlotsWL> Parser => _parser;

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

		public int State
		{
			get
			{
				return this.state_;
			}
			set
			{
				this.state_ = value;
			}
		}

		public M_Slots_WL_Info Info
		{
			get
			{
				return this.info_;
			}
			set
			{
				this.info_ = value;
			}
		}

		public long TotalGold
		{
			get
			{
				return this.totalGold_;
			}
			set
			{
				this.totalGold_ = value;
			}
		}

		public bool IsFreeGame
		{
			get
			{
				return this.isFreeGame_;
			}
			set
			{
				this.isFreeGame_ = value;
			}
		}

		public MP2C_Settle_SlotsWL()
		{
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (info_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(Info);
			}
			if (TotalGold != 0)
			{
				output.WriteRawTag(24);
				// TotalGold uses tag 24 here as an int64 varint, so a value of 1000 costs 1 + 2 =
				// 3 bytes.
				output.WriteInt64(TotalGold);
			}
			if (IsFreeGame)
			{
				output.WriteRawTag(32);
				output.WriteBool(IsFreeGame);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (RpcId != 0)
			{
				num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0)
			{
				num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (State != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
			}
			if (info_ != null)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Info);
			}
			if (TotalGold != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(TotalGold);
			}
			if (IsFreeGame)
			{
				// A bool always costs 1 tag byte plus 1 value byte.
				num += 2;
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Backing fields are cleared directly; the setters are plain assignments, so this has
			// the same effect as resetting through the properties.
			state_ = 0;
			if (info_ != null)
			{
				MessagePool.Instance.Recycle(info_);
			}
			info_ = null;
			totalGold_ = 0L;
			isFreeGame_ = false;
			rpcId_ = 0;
			actorId_ = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				// Each known tag ends with continue; only a tag that matches no case drops out of
				// the switch to SkipLastField.
				switch (num)
				{
				case 8u:
					State = input.ReadInt32();
					continue;
				case 18u:
					if (info_ == null)
					{
						info_ = new M_Slots_WL_Info();
					}
					input.ReadMessage(info_);
					continue;
				case 24u:
					TotalGold = input.ReadInt64();
					continue;
				case 32u:
					IsFreeGame = input.ReadBool();
					continue;
				case 720u:
					RpcId = input.ReadInt32();
					continue;
				case 728u:
					ActorId = input.ReadInt64();
					continue;
				}
				input.SkipLastField();
			}
		}
	}
}
