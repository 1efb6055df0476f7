/*
 * Returns one free-game result to the client under message number 10220. It carries State, a
 * nested M_Slots_WL_Info in FreeGame, RemainingCount, TotalGold and AwardNoticeId on fields 1–5,
 * plus RpcId, Error and Message on fields 90–92. The nested message is written length-prefixed,
 * and CalculateSize asks it for its own size so the prefix matches what WriteTo emits. MergeFrom
 * hands any previous nested object back to MessagePool.Instance, clears every field, then reads
 * tags until the input ends.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(10220)]
	public class MP2C_FreeGame_SlotsWL : Google.Protobuf.IMessage, IActorMapResponse, IActorResponse, IResponse
	{
		private int rpcId_;
		private int error_;
		private string message_ = "";
		private int state_;
		/// <summary>
		/// Null means no nested data. WriteTo and CalculateSize test this field itself instead of a
		/// zero value, so null is the only state that leaves field 2 out.
		/// </summary>
		private M_Slots_WL_Info freeGame_;
		private int remainingCount_;
		private long totalGold_;
		private long awardNoticeId_;

		public static MessageParser<MP2C_FreeGame_SlotsWL> Parser => _parser;

		private static readonly MessageParser<MP2C_FreeGame_SlotsWL> _parser = new MessageParser<MP2C_FreeGame_SlotsWL>(() => (MP2C_FreeGame_SlotsWL)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_SlotsWL)));

		public int RpcId
		{
			get { return rpcId_; }
			set {rpcId_ = value;}
		}
		
		public int Error
		{
			get { return error_; }
			set {error_ = value;}
		}

		public string Message
		{
			get {  return message_; }
			set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public int State {
			get { return state_; }
			set {state_ = value;}
		}

		public M_Slots_WL_Info FreeGame {
			get { return freeGame_; }
			set {freeGame_ = value;}
		}

		public int RemainingCount {
			get { return remainingCount_; }
			set {remainingCount_ = value;}
		}

		public long TotalGold {
			get { return totalGold_; }
			set {totalGold_ = value;}
		}

		public long AwardNoticeId {
			get { return awardNoticeId_; }
			set {awardNoticeId_ = value;}
		}

		public MP2C_FreeGame_SlotsWL()
		{

		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (freeGame_ != null) {
				// Tag 18 is field 2 with wire type 2; WriteMessage writes the nested length
				// followed by the nested bytes.
				output.WriteRawTag(18);
				output.WriteMessage(FreeGame);
			}
			if (RemainingCount != 0) {
				output.WriteRawTag(24);
				output.WriteInt32(RemainingCount);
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
			if (Error != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			if (State != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			if (freeGame_ != null) {
				// ComputeMessageSize adds the varint length prefix, so a 10-byte nested body costs
				// 1 + 1 + 10 = 12 bytes here.
				size += 1 + CodedOutputStream.ComputeMessageSize(FreeGame);
			}
			if (RemainingCount != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(RemainingCount);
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
			if (freeGame_ != null)
			{
				// Releases the previous nested object to MessagePool.Instance before the reference
				// is cleared; if field 2 is present, it is then read into a freshly constructed
				// M_Slots_WL_Info.
				MessagePool.Instance.Recycle(freeGame_);
			}
			freeGame_ = null;
			RemainingCount = 0;
			TotalGold = 0;
			AwardNoticeId = 0;
			RpcId = 0;
			Error = 0;
			Message = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 8: {
						State = input.ReadInt32();
						break;
					}
					case 18: {
						// If field 2 occurs more than once, later occurrences read into the same
						// object. M_Slots_WL_Info.MergeFrom clears itself first, so the last
						// occurrence wins instead of being merged.
						if (freeGame_ == null) {
							freeGame_ = new M_Slots_WL_Info();
						}
						input.ReadMessage(freeGame_);
						break;
					}
					case 24: {
						RemainingCount = input.ReadInt32();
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
						Error = input.ReadInt32();
						break;
					}
					case 738: {
						Message = input.ReadString();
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
