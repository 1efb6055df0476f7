/*
 * Answers the item-selection request under message number 10218 with State and SelectItem on
 * fields 1 and 2, plus the RpcId, Error and Message header on fields 90, 91 and 92. Zero integers
 * and an empty Message are left off the wire. MergeFrom restores those defaults before reading, so
 * absent fields always read back as 0 or "".
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(10218)]
	public class MP2C_FreeGame_Select_SlotsWL : Google.Protobuf.IMessage, IActorMapResponse, IActorResponse, IResponse
	{
		private int rpcId_;
		private int error_;
		/// <summary>
		/// Starts as "" and not null, so WriteTo and CalculateSize can read Message.Length without
		/// a null check.
		/// </summary>
		private string message_ = "";
		private int state_;
		private int selectItem_;

		public static MessageParser<MP2C_FreeGame_Select_SlotsWL> Parser => _parser;

		private static readonly MessageParser<MP2C_FreeGame_Select_SlotsWL> _parser = new MessageParser<MP2C_FreeGame_Select_SlotsWL>(() => (MP2C_FreeGame_Select_SlotsWL)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_Select_SlotsWL)));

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
			// CheckNotNull throws ArgumentNullException on null, so Message can never become null
			// through the property.
			set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public int State {
			get { return state_; }
			set {state_ = value;}
		}

		public int SelectItem {
			get { return selectItem_; }
			set {selectItem_ = value;}
		}

		public MP2C_FreeGame_Select_SlotsWL()
		{

		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (SelectItem != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(SelectItem);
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
				// Bytes 226,5 are tag 738: field 92 with wire type 2, a length-prefixed UTF-8
				// string.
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
				// ComputeStringSize includes the length prefix, so a Message of "ok" costs 2 tag
				// bytes, 1 length byte and 2 data bytes, 5 in all.
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			if (State != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			if (SelectItem != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(SelectItem);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			State = 0;
			SelectItem = 0;
			RpcId = 0;
			Error = 0;
			// Assigning through the property is fine here because the literal is non-null.
			Message = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 8: {
						State = input.ReadInt32();
						break;
					}
					case 16: {
						SelectItem = input.ReadInt32();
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
