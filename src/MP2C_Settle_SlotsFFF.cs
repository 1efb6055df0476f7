/*
 * Pushes a settlement result of the FFF slot game to the client as message number 10223. It
 * carries State, a nested M_Slots_FFF_Info, IsFreeGame, TotalGold and AwardNoticeId on fields 1–5,
 * plus RpcId and ActorId on fields 90 and 91. Serialization omits zero numbers, false and a null
 * Info. Parsing releases any old Info to MessagePool.Instance, resets everything, then fills the
 * fields whose tags it recognizes and skips the rest.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(10223)]
	public class MP2C_Settle_SlotsFFF : Google.Protobuf.IMessage, IActorMessage
	{
		private int rpcId_;
		private long actorId_;
		private int state_;
		/// <summary>
		/// This class touches the nested message only through WriteMessage, ComputeMessageSize and
		/// ReadMessage.
		/// </summary>
		private M_Slots_FFF_Info info_;
		private bool isFreeGame_;
		private long totalGold_;
		private long awardNoticeId_;

		public static MessageParser<MP2C_Settle_SlotsFFF> Parser => _parser;

		private static readonly MessageParser<MP2C_Settle_SlotsFFF> _parser = new MessageParser<MP2C_Settle_SlotsFFF>(() => (MP2C_Settle_SlotsFFF)MessagePool.Instance.Fetch(typeof(MP2C_Settle_SlotsFFF)));

		public int RpcId
		{
			get { return rpcId_; }
			set {rpcId_ = value;}
		}
		
		public long ActorId
		{
			get { return actorId_; }
			set {actorId_ = value;}
		}

		public int State {
			get { return state_; }
			set {state_ = value;}
		}

		public M_Slots_FFF_Info Info {
			get { return info_; }
			set {info_ = value;}
		}

		public bool IsFreeGame {
			get { return isFreeGame_; }
			set {isFreeGame_ = value;}
		}

		public long TotalGold {
			get { return totalGold_; }
			set {totalGold_ = value;}
		}

		public long AwardNoticeId {
			get { return awardNoticeId_; }
			set {awardNoticeId_ = value;}
		}

		public MP2C_Settle_SlotsFFF()
		{

		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (info_ != null) {
				output.WriteRawTag(18);
				output.WriteMessage(Info);
			}
			// Only true is written: field 3 is a one-byte varint after tag 24.
			if (IsFreeGame) {
				output.WriteRawTag(24);
				output.WriteBool(IsFreeGame);
			}
			if (TotalGold != 0) {
				output.WriteRawTag(32);
				output.WriteInt64(TotalGold);
			}
			if (AwardNoticeId != 0) {
				output.WriteRawTag(40);
				output.WriteInt64(AwardNoticeId);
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
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (State != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			if (info_ != null) {
				size += 1 + CodedOutputStream.ComputeMessageSize(Info);
			}
			if (IsFreeGame) {
				// A bool always takes 1 tag byte plus 1 value byte, so the size is a constant 2
				// with no Compute call.
				size += 2;
			}
			if (TotalGold != 0) {
				size += 1 + CodedOutputStream.ComputeInt64Size(TotalGold);
			}
			if (AwardNoticeId != 0) {
				size += 1 + CodedOutputStream.ComputeInt64Size(AwardNoticeId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			State = 0;
			if (info_ != null)
			{
				MessagePool.Instance.Recycle(info_);
			}
			info_ = null;
			IsFreeGame = false;
			TotalGold = 0;
			AwardNoticeId = 0;
			RpcId = 0;
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 8: {
						State = input.ReadInt32();
						break;
					}
					case 18: {
						if (info_ == null) {
							// The nested object is created with new rather than fetched from the
							// pool, and ReadMessage limits its parse to the length prefix.
							info_ = new M_Slots_FFF_Info();
						}
						input.ReadMessage(info_);
						break;
					}
					case 24: {
						// ReadBool treats any non-zero varint as true.
						IsFreeGame = input.ReadBool();
						break;
					}
					case 32: {
						TotalGold = input.ReadInt64();
						break;
					}
					case 40: {
						AwardNoticeId = input.ReadInt64();
						break;
					}
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 728: {
						ActorId = input.ReadInt64();
						break;
					}
					default: {
						input.SkipLastField();
						break;
					}
				}
			}
		}
	}
}
