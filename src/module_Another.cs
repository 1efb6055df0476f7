/*
 * Ten protobuf message classes, registered under consecutive Message ids 10134 to 10143, each
 * encode and decode themselves by hand and draw their instances from a shared pool. Every Parser
 * builds objects through MessagePool.Instance.Fetch, so a decoded object may be a reused one. For
 * that reason MergeFrom resets every field, and hands old repeated entries to
 * MessagePool.Instance.Recycle, before it reads any tags. CalculateSize reports the byte count
 * WriteTo will emit, so the two must cover the same fields with the same tag lengths. Zero
 * numbers, empty strings and the None enum values are left off the wire and come back through that
 * reset.
 */
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Response carrying a list of role entries (field 1), Poundage (field 3) and RemainedGold
	/// (field 4), plus the shared reply fields RpcId (90), Error (91) and Message (92).
	/// </summary>
	[Message((ushort) 10134)]
	public class G2C_Largess_Info: Google.Protobuf.IMessage, IActorResponse {
		/// <summary>
		/// The factory fetches from the pool instead of calling new, so Parser may return an object
		/// that held an earlier message; MergeFrom's reset is what makes that reuse harmless.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<G2C_Largess_Info> _parser = new Google.Protobuf.MessageParser<G2C_Largess_Info>(() => (G2C_Largess_Info)MessagePool.Instance.Fetch(typeof(G2C_Largess_Info)));
		public static Google.Protobuf.MessageParser<G2C_Largess_Info> Parser { get { return _parser; } }
		/// <summary>
		/// Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2), so each role entry is written as
		/// its own tag, length and nested bytes.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<M_Role_Show_Info> _repeated_recommenders_codec
			= Google.Protobuf.FieldCodec.ForMessage(10, M_Role_Show_Info.Parser);
		private int rpcId_;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}
		private int error_;
		public int Error {
			get { return error_; }
			set {
				error_ = value;
			}
		}
		private string message_ = "";
		public string Message {
			get { return message_; }
			set {
				// Google.Protobuf's CheckNotNull throws ArgumentNullException on null, which keeps
				// Message.Length valid in WriteTo and CalculateSize.
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		private Google.Protobuf.Collections.RepeatedField<M_Role_Show_Info> recommenders_ = new Google.Protobuf.Collections.RepeatedField<M_Role_Show_Info>();
		public Google.Protobuf.Collections.RepeatedField<M_Role_Show_Info> Recommenders {
			get { return recommenders_; }
			set {
				recommenders_ = value;
			}
		}

		private int poundage_;
		public int Poundage {
			get { return poundage_; }
			set {
				poundage_ = value;
			}
		}

		private long remainedGold_;
		public long RemainedGold {
			get { return remainedGold_; }
			set {
				remainedGold_ = value;
			}
		}

		/// <summary>
		/// Fields are written in ascending field number: the list first, then 3, 4, 90, 91 and 92.
		/// Any field holding its zero or empty value is skipped.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			recommenders_.WriteTo(output, _repeated_recommenders_codec);
			if (Poundage != 0) {
				output.WriteRawTag(24);
				output.WriteInt32(Poundage);
			}
			if (RemainedGold != 0L) {
				output.WriteRawTag(32);
				output.WriteInt64(RemainedGold);
			}
			if (RpcId != 0) {
				// The bytes 208, 5 are the varint of tag 720, which is field 90 with wire type 0.
				// Tags at field 16 or above need two bytes, while fields 1 to 15 fit in one.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0) {
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0) {
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		/// <summary>
		/// The order of terms differs from WriteTo, but only the sum matters. Example: Poundage 5
		/// adds 1 + 1 = 2, RemainedGold 1000 adds 1 + 2 = 3, and Message "ok" adds 2 + (1 length
		/// byte + 2) = 5, for 10 bytes. A negative int32 takes ten varint bytes.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (RpcId != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			size += recommenders_.CalculateSize(_repeated_recommenders_codec);
			if (Poundage != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Poundage);
			}
			if (RemainedGold != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RemainedGold);
			}
			return size;
		}

		/// <summary>
		/// The reset comes first because the object may come from the pool with old values; without
		/// it, a field absent from the input would keep the previous message's value instead of
		/// reading as zero.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			for (int i = 0; i < recommenders_.Count; i++) {
				MessagePool.Instance.Recycle(recommenders_[i]);
			}
			this.recommenders_.Clear();
			this.poundage_ = 0;
			this.remainedGold_ = 0L;
			this.rpcId_ = 0;
			this.error_ = 0;
			this.message_ = "";
			uint tag;
			// ReadTag returns 0 at the end of the input, which ends the loop; fields can arrive in
			// any order, and a repeated scalar field simply overwrites the last value.
			while ((tag = input.ReadTag()) != 0) {
			// List entries are handled before the switch; AddEntriesFrom consumes the current
			// entry and appends it, so repeated occurrences of tag 10 accumulate rather than
			// replace.
			if(tag == 10)
			{
				recommenders_.AddEntriesFrom(input, _repeated_recommenders_codec);
				continue;
			}
				switch(tag) {
					// Unknown tags are skipped and dropped, not kept, so re-encoding the object
					// loses them.
					default:
						input.SkipLastField();
						break;
					case 24: {
						Poundage = input.ReadInt32();
						break;
					}
					case 32: {
						RemainedGold = input.ReadInt64();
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
				}
			}
		}

		public G2C_Largess_Info() {
			message_ = "";
		}
	}
	/// <summary>
	/// Request carrying only RpcId (field 90) and ActorId (field 94); it has no body fields of its
	/// own.
	/// </summary>
	[Message((ushort) 10135)]
	public class C2G_Largess_History: Google.Protobuf.IMessage, IActorRequest {
		private static readonly Google.Protobuf.MessageParser<C2G_Largess_History> _parser = new Google.Protobuf.MessageParser<C2G_Largess_History>(() => (C2G_Largess_History)MessagePool.Instance.Fetch(typeof(C2G_Largess_History)));
		public static Google.Protobuf.MessageParser<C2G_Largess_History> Parser { get { return _parser; }
 }
		private int rpcId_;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}
		private long actorId_;
		public long ActorId {
			get { return actorId_; }
			set {
				actorId_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L) {
				// The bytes 240, 5 are the varint of tag 752, which is field 94 with wire type 0,
				// the number this type uses for ActorId.
				output.WriteRawTag(240, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (RpcId != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		/// <summary>
		/// An if chain replaces the switch here, and both known tags continue the loop. Any other
		/// tag, including a known field number arriving with a different wire type, falls through
		/// to SkipLastField.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			this.rpcId_ = 0;
			this.actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
			if(tag == 720)
			{
				RpcId = input.ReadInt32();
				continue;
			}
			if(tag == 752)
			{
				ActorId = input.ReadInt64();
				continue;
			}
				input.SkipLastField();
			}
		}

		public C2G_Largess_History() {
		}
	}
	/// <summary>
	/// 获取回复
	/// </summary>
	[Message((ushort) 10136)]
	public class G2C_Largess_History: Google.Protobuf.IMessage, IActorResponse {
		/// <summary>
		/// Response holding a list of role base entries in field 1 and the shared RpcId, Error and
		/// Message reply fields. Like the other pooled types, a parsed instance may be a reused
		/// object.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<G2C_Largess_History> _parser = new Google.Protobuf.MessageParser<G2C_Largess_History>(() => (G2C_Largess_History)MessagePool.Instance.Fetch(typeof(G2C_Largess_History)));
		public static Google.Protobuf.MessageParser<G2C_Largess_History> Parser { get { return _parser; }
 }
		/// <summary>
		/// This codec uses the same tag 10 as the role list in G2C_Largess_Info, but decodes each
		/// entry with M_Role_Base_Info.Parser.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<M_Role_Base_Info> _repeated_historys_codec
			= Google.Protobuf.FieldCodec.ForMessage(10, M_Role_Base_Info.Parser);
		private int rpcId_;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}
		private int error_;
		public int Error {
			get { return error_; }
			set {
				error_ = value;
			}
		}
		private string message_ = "";
		public string Message {
			get { return message_; }
			set {
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		private Google.Protobuf.Collections.RepeatedField<M_Role_Base_Info> historys_ = new Google.Protobuf.Collections.RepeatedField<M_Role_Base_Info>();
		public Google.Protobuf.Collections.RepeatedField<M_Role_Base_Info> Historys {
			get { return historys_; }
			set {
				historys_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			// An empty list writes nothing, so a reply with no entries reads back as an empty
			// list, never as null.
			historys_.WriteTo(output, _repeated_historys_codec);
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0) {
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0) {
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (RpcId != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			// The list cost includes one tag byte plus a length prefix for each entry, so 3
			// entries of 4 bytes each add 3 × (1 + 1 + 4) = 18.
			size += historys_.CalculateSize(_repeated_historys_codec);
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			// Entries from the previous use go back to the pool before Clear, so a reference held
			// to one of them from earlier code no longer belongs to this list.
			for (int i = 0; i < historys_.Count; i++) {
				MessagePool.Instance.Recycle(historys_[i]);
			}
			this.historys_.Clear();
			this.rpcId_ = 0;
			this.error_ = 0;
			this.message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
			if(tag == 10)
			{
				historys_.AddEntriesFrom(input, _repeated_historys_codec);
				continue;
			}
				switch(tag) {
					default:
						input.SkipLastField();
						break;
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
				}
			}
		}

		public G2C_Largess_History() {
			message_ = "";
		}
	}
	/// <summary>
	/// 结算
	/// </summary>
	[Message((ushort) 10137)]
	public class C2G_Finish: Google.Protobuf.IMessage, IRequest {
		/// <summary>
		/// Request with a single string Params in field 1 next to RpcId. It implements IRequest,
		/// unlike the actor request types in this file.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<C2G_Finish> _parser = new Google.Protobuf.MessageParser<C2G_Finish>(() => (C2G_Finish)MessagePool.Instance.Fetch(typeof(C2G_Finish)));
		public static Google.Protobuf.MessageParser<C2G_Finish> Parser { get { return _parser; }
 }
		private int rpcId_;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}
		private string params_ = "";
		public string Params {
			get { return params_; }
			set {
				params_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		/// <summary>
		/// Params uses tag 10, field 1 with wire type 2; its bytes are the length as a varint
		/// followed by the UTF-8 text.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			if (Params.Length != 0) {
				output.WriteRawTag(10);
				output.WriteString(Params);
			}
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (RpcId != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Params.Length != 0) {
				// The tag for field 1 is one byte. Params "abc" costs 1 + (1 + 3) = 5 bytes; a
				// string of 128 or more UTF-8 bytes needs a two-byte length prefix.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Params);
			}
			return size;
		}

		/// <summary>
		/// Both fields are reset first, so an input with no Params leaves it as an empty string,
		/// never as the previous text or null.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			this.params_ = "";
			this.rpcId_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 10: {
						Params = input.ReadString();
						break;
					}
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
				}
			}
		}

		public C2G_Finish() {
			params_ = "";
		}
	}
	/// <summary>
	/// Response to C2G_Finish that echoes a Params string in field 1 and adds the Error and Message
	/// reply fields; it implements IResponse.
	/// </summary>
	[Message((ushort) 10138)]
	public class G2C_Finish: Google.Protobuf.IMessage, IResponse {
		private static readonly Google.Protobuf.MessageParser<G2C_Finish> _parser = new Google.Protobuf.MessageParser<G2C_Finish>(() => (G2C_Finish)MessagePool.Instance.Fetch(typeof(G2C_Finish)));
		public static Google.Protobuf.MessageParser<G2C_Finish> Parser { get { return _parser; }
 }
		private int rpcId_;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}
		private int error_;
		public int Error {
			get { return error_; }
			set {
				error_ = value;
			}
		}
		private string message_ = "";
		public string Message {
			get { return message_; }
			set {
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		private string params_ = "";
		public string Params {
			get { return params_; }
			set {
				params_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		/// <summary>
		/// Params is written before the reply fields because of its lower field number; the reader
		/// does not depend on this order.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			if (Params.Length != 0) {
				output.WriteRawTag(10);
				output.WriteString(Params);
			}
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0) {
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0) {
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (RpcId != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			// Both strings are optional on the wire: an empty Params or Message contributes 0
			// bytes here and is skipped in WriteTo.
			if (Params.Length != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Params);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			this.params_ = "";
			this.rpcId_ = 0;
			this.error_ = 0;
			this.message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 10: {
						Params = input.ReadString();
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
				}
			}
		}

		/// <summary>
		/// Both strings start empty so WriteTo and CalculateSize can read their Length on a new
		/// object without a null check.
		/// </summary>
		public G2C_Finish() {
			message_ = "";
			params_ = "";
		}
	}
	/// <summary>
	/// Acknowledgement made only of the shared reply fields RpcId, Error and Message, with nothing
	/// else.
	/// </summary>
	[Message((ushort) 10139)]
	public class MP2G_Sys_Item_Ack: Google.Protobuf.IMessage, IActorResponse {
		private static readonly Google.Protobuf.MessageParser<MP2G_Sys_Item_Ack> _parser = new Google.Protobuf.MessageParser<MP2G_Sys_Item_Ack>(() => (MP2G_Sys_Item_Ack)MessagePool.Instance.Fetch(typeof(MP2G_Sys_Item_Ack)));
		public static Google.Protobuf.MessageParser<MP2G_Sys_Item_Ack> Parser { get { return _parser; }
 }
		private int rpcId_;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}
		private int error_;
		public int Error {
			get { return error_; }
			set {
				error_ = value;
			}
		}
		private string message_ = "";
		public string Message {
			get { return message_; }
			set {
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0) {
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0) {
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (RpcId != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}

		/// <summary>
		/// With no repeated fields, the reset is only the three scalars; an input holding only
		/// unknown tags decodes to the all-zero reply.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			this.rpcId_ = 0;
			this.error_ = 0;
			this.message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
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
				}
			}
		}

		public MP2G_Sys_Item_Ack() {
			message_ = "";
		}
	}
	/// <summary>
	/// Item entry with a type enum (field 3), a Diff (field 4) and a Final value (field 5), each a
	/// varint. It is used as the element type of G2MP_Sys_Item_Req.Items.
	/// </summary>
	[Message((ushort) 10140)]
	public class G_Sys_Item: Google.Protobuf.IMessage {
		private static readonly Google.Protobuf.MessageParser<G_Sys_Item> _parser = new Google.Protobuf.MessageParser<G_Sys_Item>(() => (G_Sys_Item)MessagePool.Instance.Fetch(typeof(G_Sys_Item)));
		public static Google.Protobuf.MessageParser<G_Sys_Item> Parser { get { return _parser; }
 }
		/// <summary>
		/// In C# an enum field can hold any int, so this may contain a value that EGoodType does
		/// not name once it has been read from the wire.
		/// </summary>
		private EGoodType itemType_;
		public EGoodType ItemType {
			get { return itemType_; }
			set {
				itemType_ = value;
			}
		}
		private long diff_;
		public long Diff {
			get { return diff_; }
			set {
				diff_ = value;
			}
		}
		private long final_;
		public long Final {
			get { return final_; }
			set {
				final_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			// ENone is treated as the enum's default, so an item of that type writes no type
			// field. The reader then depends on itemType_ already holding ENone.
			if (ItemType != EGoodType.ENone) {
				output.WriteRawTag(24);
				output.WriteEnum((int) ItemType);
			}
			if (Diff != 0L) {
				output.WriteRawTag(32);
				output.WriteInt64(Diff);
			}
			if (Final != 0L) {
				output.WriteRawTag(40);
				output.WriteInt64(Final);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (ItemType != EGoodType.ENone) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int) ItemType);
			}
			if (Diff != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Diff);
			}
			if (Final != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Final);
			}
			return size;
		}

		/// <summary>
		/// Resetting to ENone matters because WriteTo omits that value; without the reset, a pooled
		/// item would keep an older type when the input leaves the field out.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			this.itemType_ = EGoodType.ENone;
			this.diff_ = 0L;
			this.final_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 24: {
						// The integer is cast with no range check, so an unnamed number is stored
						// as it is and written back out unchanged.
						itemType_ = (EGoodType) input.ReadEnum();
						break;
					}
					case 32: {
						Diff = input.ReadInt64();
						break;
					}
					case 40: {
						Final = input.ReadInt64();
						break;
					}
				}
			}
		}

		public G_Sys_Item() {
		}
	}
	/// <summary>
	/// Actor request carrying a Source enum (field 2), a list of G_Sys_Item entries (field 3),
	/// RpcId (field 90) and ActorId.
	/// </summary>
	[Message((ushort) 10141)]
	public class G2MP_Sys_Item_Req: Google.Protobuf.IMessage, IActorRequest {
		private static readonly Google.Protobuf.MessageParser<G2MP_Sys_Item_Req> _parser = new Google.Protobuf.MessageParser<G2MP_Sys_Item_Req>(() => (G2MP_Sys_Item_Req)MessagePool.Instance.Fetch(typeof(G2MP_Sys_Item_Req)));
		public static Google.Protobuf.MessageParser<G2MP_Sys_Item_Req> Parser { get { return _parser; }
 }
		/// <summary>
		/// Tag 26 is field 3 with wire type 2; each G_Sys_Item is written as a nested,
		/// length-prefixed message.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<G_Sys_Item> _repeated_items_codec
			= Google.Protobuf.FieldCodec.ForMessage(26, G_Sys_Item.Parser);
		private int rpcId_;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}
		private long actorId_;
		public long ActorId {
			get { return actorId_; }
			set {
				actorId_ = value;
			}
		}
		/// <summary>
		/// Source defaults to RewardNone. WriteTo omits that value and MergeFrom restores it, so
		/// "absent" and "RewardNone" cannot be told apart.
		/// </summary>
		private RewardSourceType source_;
		public RewardSourceType Source {
			get { return source_; }
			set {
				source_ = value;
			}
		}
		private Google.Protobuf.Collections.RepeatedField<G_Sys_Item> items_ = new Google.Protobuf.Collections.RepeatedField<G_Sys_Item>();
		public Google.Protobuf.Collections.RepeatedField<G_Sys_Item> Items {
			get { return items_; }
			set {
				items_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			// A RewardNone source is the default and is left out. Field 2 uses tag 16.
			if (Source != RewardSourceType.RewardNone) {
				output.WriteRawTag(16);
				output.WriteEnum((int) Source);
			}
			items_.WriteTo(output, _repeated_items_codec);
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			// ActorId here goes out as field 91 (tag 728, bytes 216, 5), which is not the field 94
			// that C2G_Largess_History uses; MergeFrom reads it back from case 728.
			if (ActorId != 0L) {
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (RpcId != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Source != RewardSourceType.RewardNone) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int) Source);
			}
			size += items_.CalculateSize(_repeated_items_codec);
			return size;
		}

		/// <summary>
		/// The old G_Sys_Item entries are recycled and cleared before parsing, so the list holds
		/// only entries from this input, each fetched through G_Sys_Item.Parser.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			for (int i = 0; i < items_.Count; i++) {
				MessagePool.Instance.Recycle(items_[i]);
			}
			this.items_.Clear();
			this.source_ = RewardSourceType.RewardNone;
			this.rpcId_ = 0;
			this.actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
			if(tag == 26)
			{
				items_.AddEntriesFrom(input, _repeated_items_codec);
				continue;
			}
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 16: {
						// The cast keeps any integer, including values RewardSourceType does not
						// name.
						Source = (RewardSourceType) input.ReadEnum();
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
				}
			}
		}

		public G2MP_Sys_Item_Req() {
		}
	}
	/// <summary>
	/// Reply holding RpcId, Error and Message only, encoded the same way as MP2G_Sys_Item_Ack.
	/// </summary>
	[Message((ushort) 10142)]
	public class G2MP_Sys_Item_Ack: Google.Protobuf.IMessage, IActorResponse {
		private static readonly Google.Protobuf.MessageParser<G2MP_Sys_Item_Ack> _parser = new Google.Protobuf.MessageParser<G2MP_Sys_Item_Ack>(() => (G2MP_Sys_Item_Ack)MessagePool.Instance.Fetch(typeof(G2MP_Sys_Item_Ack)));
		public static Google.Protobuf.MessageParser<G2MP_Sys_Item_Ack> Parser { get { return _parser; }
 }
		private int rpcId_;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}
		private int error_;
		public int Error {
			get { return error_; }
			set {
				error_ = value;
			}
		}
		private string message_ = "";
		public string Message {
			get { return message_; }
			set {
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0) {
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0) {
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (RpcId != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}

		/// <summary>
		/// All three fields are cleared before reading, which keeps a pooled instance from carrying
		/// an old error code into a new reply.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			this.rpcId_ = 0;
			this.error_ = 0;
			this.message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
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
				}
			}
		}

		public G2MP_Sys_Item_Ack() {
			message_ = "";
		}
	}
	/// <summary>
	/// Order record with five fields numbered 1 to 5: OrderId string, GoodId, Gold, Rmb and
	/// ProcessTime. It is not tied to an RpcId.
	/// </summary>
	[Message((ushort) 10143)]
	public class G_Order_Record: Google.Protobuf.IMessage {
		private static readonly Google.Protobuf.MessageParser<G_Order_Record> _parser = new Google.Protobuf.MessageParser<G_Order_Record>(() => (G_Order_Record)MessagePool.Instance.Fetch(typeof(G_Order_Record)));
		public static Google.Protobuf.MessageParser<G_Order_Record> Parser { get { return _parser; }
 }
		private string orderId_ = "";
		public string OrderId {
			get { return orderId_; }
			set {
				orderId_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		private int goodId_;
		public int GoodId {
			get { return goodId_; }
			set {
				goodId_ = value;
			}
		}
		private long gold_;
		public long Gold {
			get { return gold_; }
			set {
				gold_ = value;
			}
		}
		private int rmb_;
		public int Rmb {
			get { return rmb_; }
			set {
				rmb_ = value;
			}
		}
		private long processTime_;
		public long ProcessTime {
			get { return processTime_; }
			set {
				processTime_ = value;
			}
		}

		/// <summary>
		/// Every tag here is a single byte (10, 16, 24, 32, 40) because all field numbers are below
		/// 16.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			if (OrderId.Length != 0) {
				output.WriteRawTag(10);
				output.WriteString(OrderId);
			}
			if (GoodId != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(GoodId);
			}
			if (Gold != 0L) {
				output.WriteRawTag(24);
				output.WriteInt64(Gold);
			}
			if (Rmb != 0) {
				output.WriteRawTag(32);
				output.WriteInt32(Rmb);
			}
			if (ProcessTime != 0L) {
				output.WriteRawTag(40);
				output.WriteInt64(ProcessTime);
			}
		}

		/// <summary>
		/// Example: OrderId "A1" adds 1 + (1 + 2) = 4, GoodId 7 adds 2, and Rmb 600 adds 1 + 2 = 3,
		/// for 9 bytes; zero Gold and ProcessTime add nothing.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (OrderId.Length != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(OrderId);
			}
			if (GoodId != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(GoodId);
			}
			if (Gold != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (Rmb != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Rmb);
			}
			if (ProcessTime != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ProcessTime);
			}
			return size;
		}

		/// <summary>
		/// All five fields are reset first, so a record reused from the pool shows zero or empty
		/// for anything the input omits.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			this.orderId_ = "";
			this.goodId_ = 0;
			this.gold_ = 0L;
			this.rmb_ = 0;
			this.processTime_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 10: {
						OrderId = input.ReadString();
						break;
					}
					case 16: {
						GoodId = input.ReadInt32();
						break;
					}
					case 24: {
						Gold = input.ReadInt64();
						break;
					}
					case 32: {
						Rmb = input.ReadInt32();
						break;
					}
					case 40: {
						ProcessTime = input.ReadInt64();
						break;
					}
				}
			}
		}

		public G_Order_Record() {
			orderId_ = "";
		}
	}
}
