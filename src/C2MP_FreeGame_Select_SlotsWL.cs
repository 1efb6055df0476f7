/*
 * Carries one selected item from the client to a map actor in a protobuf request numbered 10217;
 * the reply class in this set carries 10218. WriteTo emits only non-zero fields, and CalculateSize
 * counts exactly those bytes. MergeFrom zeroes every field before reading, so a pooled instance
 * never keeps values from an earlier use.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(10217)]
	public class C2MP_FreeGame_Select_SlotsWL : Google.Protobuf.IMessage, IActorMapRequest, IActorRequest, IRequest
	{
		private int rpcId_;
		private long actorId_;
		private int selectItem_;

		public static MessageParser<C2MP_FreeGame_Select_SlotsWL> Parser => _parser;

		/// <summary>
		/// Parsed instances come from MessagePool.Instance instead of new, which is why MergeFrom
		/// has to reset all state itself.
		/// </summary>
		private static readonly MessageParser<C2MP_FreeGame_Select_SlotsWL> _parser = new MessageParser<C2MP_FreeGame_Select_SlotsWL>(() => (C2MP_FreeGame_Select_SlotsWL)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_Select_SlotsWL)));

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

		public int SelectItem {
			get { return selectItem_; }
			set {selectItem_ = value;}
		}

		public C2MP_FreeGame_Select_SlotsWL()
		{

		}

		public void WriteTo(CodedOutputStream output)
		{
			if (SelectItem != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(SelectItem);
			}
			if (RpcId != 0)
			{
				// Bytes 208,5 are the two-byte varint of tag 720 (field 90, wire type 0), so
				// CalculateSize charges 2 bytes for this tag.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0)
			{
				// Bytes 240,5 encode tag 752 (field 94), which MergeFrom matches in its case 752.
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
			if (SelectItem != 0) {
				// Field 1 has a one-byte tag, so a SelectItem of 3 costs 1 + 1 = 2 bytes, while
				// any negative value costs 1 + 10.
				size += 1 + CodedOutputStream.ComputeInt32Size(SelectItem);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			SelectItem = 0;
			RpcId = 0;
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 8: {
						SelectItem = input.ReadInt32();
						break;
					}
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 752: {
						ActorId = input.ReadInt64();
						break;
					}
					default: {
						// Any tag other than the three known ones is skipped, so extra fields in
						// the input are ignored instead of failing the parse.
						input.SkipLastField();
						break;
					}
				}
			}
		}
	}
}
