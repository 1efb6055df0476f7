/*
 * Defines seven protobuf message types, each bound to an ETModel.Message opcode from 10351 to
 * 10357. Request types implement IRequest or IActorRequest, and response types implement IResponse
 * or IActorResponse. Every class has the same shape: a static parser whose factory fetches
 * instances from MessagePool, properties backed by private fields, and WriteTo, CalculateSize and
 * MergeFrom methods that follow the protobuf wire format. Fields holding their default value
 * (zero, false, empty string or null sub-message) are never written. MergeFrom resets every field
 * before reading, so a pooled instance that is reused carries no values from an earlier message.
 * RpcId sits at field 90 in every type, and the responses add Error and Message at fields 91 and
 * 92, apart from each message's own low-numbered fields.
 */
using System;
using Google.Protobuf;  
using ETModel;

namespace ETHotfix {
//CDK兑换
[ETModel.Message(10351)]
public class MH2C_CDK_Exchange : Google.Protobuf.IMessage, IActorResponse {
	/// <summary>
	/// Parser gets its instances from MessagePool instead of allocating them, which is why
	/// MergeFrom below clears every field first. This response carries State at field 1 plus the
	/// shared RpcId, Error and Message fields.
	/// </summary>
	private static readonly Google.Protobuf.MessageParser<MH2C_CDK_Exchange> _parser = new Google.Protobuf.MessageParser<MH2C_CDK_Exchange>(() => (MH2C_CDK_Exchange)MessagePool.Instance.Fetch(typeof(MH2C_CDK_Exchange)));
	private int rpcId_;
	public static Google.Protobuf.MessageParser<MH2C_CDK_Exchange> Parser {
		get { return _parser; }
	}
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
	
	private int state_;
	public int State {
		get { return state_; }
		set {
			state_ = value;
		}
	}
	
	/// <summary>
	/// Writes each non-default field as a tag followed by its value. Tag 8 is field 1 with varint
	/// wire type, (1 &lt;&lt; 3) | 0. The two-byte tags are varints for field numbers above 15:
	/// 208, 5 gives (208 - 128) + 5 * 128 = 720, which is field 90 varint. Likewise 216, 5 gives
	/// 728 (field 91 varint), and 226, 5 gives 738, field 92 with wire type 2 for a length-prefixed
	/// string.
	/// </summary>
	public void WriteTo(Google.Protobuf.CodedOutputStream output) {
		if (State != 0) {
			output.WriteRawTag(8);
			output.WriteInt32(State);
		}
		if (RpcId != 0) {
			output.WriteRawTag(208, 5);
			output.WriteInt32(RpcId);
		}
		if (Error != 0) {
			output.WriteRawTag(216, 5);
			output.WriteInt32(Error);
		}
		// Message is skipped only when empty. The setter rejects null and MergeFrom resets it to
		// "", so Length does not meet a null here.
		if (Message.Length != 0) {
			output.WriteRawTag(226, 5);
			output.WriteString(Message);
		}
	}
	
	/// <summary>
	/// Must return exactly the number of bytes WriteTo emits. The order of the checks differs from
	/// WriteTo, but only the sum matters. Each present field costs its tag length (2 for fields 90
	/// to 92, 1 for field 1) plus its encoded value. For example, RpcId = 300 costs 2 + 2 = 4
	/// bytes, and a negative Int32 costs 2 + 10 because it is sign-extended to 64 bits.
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
		if (State != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
		}
		return size;
	}
	
	/// <summary>
	/// Replaces rather than merges: all fields are reset, then tags are read until ReadTag returns
	/// 0 at the end of input. Unknown tags are skipped, so input with extra fields still parses. A
	/// known field sent with a different wire type (e.g. field 1 arriving as tag 10 instead of 8)
	/// also falls to default and is dropped.
	/// </summary>
	public void MergeFrom(Google.Protobuf.CodedInputStream input) {
		state_ = 0;   rpcId_ = 0;   error_ = 0;   message_ = "";            			uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:									input.SkipLastField();					    continue;
				case 8: {	State /*Int32***/= input.ReadInt32();							    continue; }
				// 720, 728 and 738 are the single varint values of the two-byte raw tags used in
				// WriteTo.
				case 720: {	RpcId /*Int32***/= input.ReadInt32();							    continue; }
				case 728: {	Error /*Int32***/= input.ReadInt32();							    continue; }
				case 738: {	Message /*String***/ = input.ReadString();				            continue; }
			}
		}
	}
}
/// <summary>
/// Request carrying AccountId at field 1 (Int64, tag 8) and MapType at field 2 (Int32, tag 16). It
/// has no Error or Message fields.
/// </summary>
[ETModel.Message(10352)]
public class MP2MH_RoleInfo_Get : Google.Protobuf.IMessage, IRequest {
	private static readonly Google.Protobuf.MessageParser<MP2MH_RoleInfo_Get> _parser = new Google.Protobuf.MessageParser<MP2MH_RoleInfo_Get>(() => (MP2MH_RoleInfo_Get)MessagePool.Instance.Fetch(typeof(MP2MH_RoleInfo_Get)));
	private int rpcId_;
	public static Google.Protobuf.MessageParser<MP2MH_RoleInfo_Get> Parser {
		get { return _parser; }
	}
	public int RpcId {
		get { return rpcId_; }
		set {
			rpcId_ = value;
		}
	}
	
	private long accountId_;
	public long AccountId {
		get { return accountId_; }
		set {
			accountId_ = value;
		}
	}
	
	private int mapType_;
	public int MapType {
		get { return mapType_; }
		set {
			mapType_ = value;
		}
	}
	
	public void WriteTo(Google.Protobuf.CodedOutputStream output) {
		if (AccountId != 0) {
			output.WriteRawTag(8);
			output.WriteInt64(AccountId);
		}
		if (MapType != 0) {
			output.WriteRawTag(16);
			output.WriteInt32(MapType);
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
		if (AccountId != 0) {
			// AccountId is encoded as Int64, so ComputeInt64Size is used. A negative id takes 10
			// bytes plus the 1-byte tag.
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(AccountId);
		}
		if (MapType != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MapType);
		}
		return size;
	}
	
	public void MergeFrom(Google.Protobuf.CodedInputStream input) {
		// The reset covers every field the switch can set, so a field absent from the input reads
		// back as 0.
		accountId_ = 0;   mapType_ = 0;   rpcId_ = 0;            			uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:									input.SkipLastField();					    continue;
				case 8: {	AccountId = input.ReadInt64();						                continue; }
				case 16: {	MapType = input.ReadInt32();						                continue; }
				case 720: {	RpcId /*Int32***/= input.ReadInt32();							    continue; }
			}
		}
	}
}
/// <summary>
/// Response holding a nested M_Role_Show_Info at field 2 and numeric fields 3 to 11. Field 1 is not
/// used by this type.
/// </summary>
[ETModel.Message(10353)]
public class MH2MP_RoleInfo_Get : Google.Protobuf.IMessage, IResponse {
	private static readonly Google.Protobuf.MessageParser<MH2MP_RoleInfo_Get> _parser = new Google.Protobuf.MessageParser<MH2MP_RoleInfo_Get>(() => (MH2MP_RoleInfo_Get)MessagePool.Instance.Fetch(typeof(MH2MP_RoleInfo_Get)));
	private int rpcId_;
	public static Google.Protobuf.MessageParser<MH2MP_RoleInfo_Get> Parser {
		get { return _parser; }
	}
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
	
	/// <summary>
	/// Info is the only sub-message here. Null means absent, and in that case it is not written.
	/// </summary>
	private M_Role_Show_Info info_;
	public M_Role_Show_Info Info {
		get { return info_; }
		set {
			info_ = value;
		}
	}
	
	private int bufferTimes_;
	public int BufferTimes {
		get { return bufferTimes_; }
		set {
			bufferTimes_ = value;
		}
	}
	
	private long bufferGold_;
	public long BufferGold {
		get { return bufferGold_; }
		set {
			bufferGold_ = value;
		}
	}
	
	private long totalPlayScore_;
	public long TotalPlayScore {
		get { return totalPlayScore_; }
		set {
			totalPlayScore_ = value;
		}
	}
	
	private long totalWinScore_;
	public long TotalWinScore {
		get { return totalWinScore_; }
		set {
			totalWinScore_ = value;
		}
	}
	
	private long vipGameBufferGold_;
	public long VipGameBufferGold {
		get { return vipGameBufferGold_; }
		set {
			vipGameBufferGold_ = value;
		}
	}
	
	private long totalPlayScoreCalculate_;
	public long TotalPlayScoreCalculate {
		get { return totalPlayScoreCalculate_; }
		set {
			totalPlayScoreCalculate_ = value;
		}
	}
	
	private long totalWinScoreCalculate_;
	public long TotalWinScoreCalculate {
		get { return totalWinScoreCalculate_; }
		set {
			totalWinScoreCalculate_ = value;
		}
	}
	
	private int state_;
	public int State {
		get { return state_; }
		set {
			state_ = value;
		}
	}
	
	private bool isBingding_;
	public bool IsBingding {
		get { return isBingding_; }
		set {
			isBingding_ = value;
		}
	}
	
	/// <summary>
	/// Fields are written in ascending field number. Info goes first as a length-delimited
	/// sub-message (tag 18 = field 2, wire type 2). The Int64 values use tags 32 to 72 for fields 4
	/// to 9, and State and IsBingding use tags 80 and 88 for fields 10 and 11.
	/// </summary>
	public void WriteTo(Google.Protobuf.CodedOutputStream output) {
		if (info_ != null) {
			output.WriteRawTag(18);
			output.WriteMessage(Info);
		}
		if (BufferTimes != 0) {
			output.WriteRawTag(24);
			output.WriteInt32(BufferTimes);
		}
		if (BufferGold != 0) {
			output.WriteRawTag(32);
			output.WriteInt64(BufferGold);
		}
		if (TotalPlayScore != 0) {
			output.WriteRawTag(40);
			output.WriteInt64(TotalPlayScore);
		}
		if (TotalWinScore != 0) {
			output.WriteRawTag(48);
			output.WriteInt64(TotalWinScore);
		}
		if (VipGameBufferGold != 0) {
			output.WriteRawTag(56);
			output.WriteInt64(VipGameBufferGold);
		}
		if (TotalPlayScoreCalculate != 0) {
			output.WriteRawTag(64);
			output.WriteInt64(TotalPlayScoreCalculate);
		}
		if (TotalWinScoreCalculate != 0) {
			output.WriteRawTag(72);
			output.WriteInt64(TotalWinScoreCalculate);
		}
		if (State != 0) {
			output.WriteRawTag(80);
			output.WriteInt32(State);
		}
		// A bool is written only when true, so false and absent look the same on the wire.
		if (IsBingding != false) {
			output.WriteRawTag(88);
			output.WriteBool(IsBingding);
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
		// ComputeMessageSize already counts the nested message's length prefix, so only the 1-byte
		// tag is added here.
		if (Info != null) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Info);
		}
		if (BufferTimes != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(BufferTimes);
		}
		if (BufferGold != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(BufferGold);
		}
		if (TotalPlayScore != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(TotalPlayScore);
		}
		if (TotalWinScore != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(TotalWinScore);
		}
		if (VipGameBufferGold != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(VipGameBufferGold);
		}
		if (TotalPlayScoreCalculate != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(TotalPlayScoreCalculate);
		}
		if (TotalWinScoreCalculate != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(TotalWinScoreCalculate);
		}
		if (State != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
		}
		// One byte for tag 88 and one byte for the encoded true value.
		if (IsBingding != false) {
			size += 2;
		}
		return size;
	}
	
	public void MergeFrom(Google.Protobuf.CodedInputStream input) {
		// A previous Info is handed back to MessagePool before the reset. A caller must therefore
		// not keep using an Info obtained from an earlier parse once this instance is parsed
		// again.
		if (info_ != null) {
MessagePool.Instance.Recycle(info_);
		}
		info_ = null;   bufferTimes_ = 0;   bufferGold_ = 0;   totalPlayScore_ = 0;   totalWinScore_ = 0;   vipGameBufferGold_ = 0;   totalPlayScoreCalculate_ = 0;   totalWinScoreCalculate_ = 0;   state_ = 0;   isBingding_ = false;   rpcId_ = 0;   error_ = 0;   message_ = "";            			uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:									input.SkipLastField();					    continue;
				// Info is created with new here, not fetched from MessagePool. ReadMessage reads
				// the length prefix and then fills the object through its own MergeFrom.
				case 18: { if (info_ == null) info_ = new M_Role_Show_Info(); 						input.ReadMessage(Info);								    continue; }
				case 24: {	BufferTimes /*Int32***/= input.ReadInt32();							    continue; }
				case 32: {	BufferGold /*Int64***/= input.ReadInt64();							    continue; }
				case 40: {	TotalPlayScore /*Int64***/= input.ReadInt64();							    continue; }
				case 48: {	TotalWinScore /*Int64***/= input.ReadInt64();							    continue; }
				case 56: {	VipGameBufferGold /*Int64***/= input.ReadInt64();							    continue; }
				case 64: {	TotalPlayScoreCalculate /*Int64***/= input.ReadInt64();							    continue; }
				case 72: {	TotalWinScoreCalculate /*Int64***/= input.ReadInt64();							    continue; }
				case 80: {	State /*Int32***/= input.ReadInt32();							    continue; }
				// ReadBool treats any non-zero varint as true.
				case 88: {	IsBingding /*Bool***/= input.ReadBool();							    continue; }
				case 720: {	RpcId /*Int32***/= input.ReadInt32();							    continue; }
				case 728: {	Error /*Int32***/= input.ReadInt32();							    continue; }
				case 738: {	Message /*String***/ = input.ReadString();				            continue; }
			}
		}
	}
}
/// <summary>
/// Actor request carrying three pairs of an Int32 type and a string value at fields 1 to 6. It also
/// has ActorId at field 94 alongside the shared RpcId.
/// </summary>
[ETModel.Message(10354)]
public class C2MH_AccountVerifyInfo_Set : Google.Protobuf.IMessage, IActorRequest {
	private static readonly Google.Protobuf.MessageParser<C2MH_AccountVerifyInfo_Set> _parser = new Google.Protobuf.MessageParser<C2MH_AccountVerifyInfo_Set>(() => (C2MH_AccountVerifyInfo_Set)MessagePool.Instance.Fetch(typeof(C2MH_AccountVerifyInfo_Set)));
	private int rpcId_;
	public static Google.Protobuf.MessageParser<C2MH_AccountVerifyInfo_Set> Parser {
		get { return _parser; }
	}
	public int RpcId {
		get { return rpcId_; }
		set {
			rpcId_ = value;
		}
	}
	
	/// <summary>
	/// ActorId is serialized at field 94, after RpcId, with a two-byte tag.
	/// </summary>
	private long actorId_;
	public long ActorId {
		get { return actorId_; }
		set {
			actorId_ = value;
		}
	}
	
	private int type1_;
	public int Type1 {
		get { return type1_; }
		set {
			type1_ = value;
		}
	}
	
	private string info1_ = "";
	public string Info1 {
		get { return info1_; }
		set {
			info1_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
		}
	}
	
	private int type2_;
	public int Type2 {
		get { return type2_; }
		set {
			type2_ = value;
		}
	}
	
	private string info2_ = "";
	public string Info2 {
		get { return info2_; }
		set {
			info2_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
		}
	}
	
	private int type3_;
	public int Type3 {
		get { return type3_; }
		set {
			type3_ = value;
		}
	}
	
	private string info3_ = "";
	public string Info3 {
		get { return info3_; }
		set {
			info3_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
		}
	}
	
	/// <summary>
	/// The pairs are written in field order. Tags 8, 24 and 40 are varints for fields 1, 3 and 5,
	/// and tags 18, 34 and 50 are length-prefixed strings for fields 2, 4 and 6.
	/// </summary>
	public void WriteTo(Google.Protobuf.CodedOutputStream output) {
		if (Type1 != 0) {
			output.WriteRawTag(8);
			output.WriteInt32(Type1);
		}
		if (Info1.Length != 0) {
			output.WriteRawTag(18);
			output.WriteString(Info1);
		}
		if (Type2 != 0) {
			output.WriteRawTag(24);
			output.WriteInt32(Type2);
		}
		if (Info2.Length != 0) {
			output.WriteRawTag(34);
			output.WriteString(Info2);
		}
		if (Type3 != 0) {
			output.WriteRawTag(40);
			output.WriteInt32(Type3);
		}
		if (Info3.Length != 0) {
			output.WriteRawTag(50);
			output.WriteString(Info3);
		}
		if (RpcId != 0) {
			output.WriteRawTag(208, 5);
			output.WriteInt32(RpcId);
		}
		// 240, 5 is the varint 752 = (94 << 3) | 0, field 94 encoded as Int64.
		if (ActorId != 0) {
			output.WriteRawTag(240, 5);
			output.WriteInt64(ActorId);
		}
	}
	
	public int CalculateSize() {
		int size = 0;
		if (RpcId != 0) {
			size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
		}
		if (ActorId != 0) {
			// Field 94 needs a two-byte tag, the same as field 90.
			size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
		}
		if (Type1 != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type1);
		}
		if (Info1.Length != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Info1);
		}
		if (Type2 != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type2);
		}
		if (Info2.Length != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Info2);
		}
		if (Type3 != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type3);
		}
		if (Info3.Length != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Info3);
		}
		return size;
	}
	
	/// <summary>
	/// Strings are reset to empty rather than null, so the Length checks in WriteTo and
	/// CalculateSize still hold after parsing. An input without tag 18, 34 or 50 leaves the
	/// matching Info empty.
	/// </summary>
	public void MergeFrom(Google.Protobuf.CodedInputStream input) {
		type1_ = 0;   info1_ = "";   type2_ = 0;   info2_ = "";   type3_ = 0;   info3_ = "";   rpcId_ = 0;   actorId_ = 0;            			uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:									input.SkipLastField();					    continue;
				case 8: {	Type1 /*Int32***/= input.ReadInt32();							    continue; }
				case 18: {	Info1 /*String***/ = input.ReadString();				            continue; }
				case 24: {	Type2 /*Int32***/= input.ReadInt32();							    continue; }
				case 34: {	Info2 /*String***/ = input.ReadString();				            continue; }
				case 40: {	Type3 /*Int32***/= input.ReadInt32();							    continue; }
				case 50: {	Info3 /*String***/ = input.ReadString();				            continue; }
				case 720: {	RpcId /*Int32***/= input.ReadInt32();							    continue; }
				case 752: {	ActorId /*Int64***/= input.ReadInt64();							    continue; }
			}
		}
	}
}
/// <summary>
/// Response with the same layout as MH2C_CDK_Exchange: State at field 1 plus the shared RpcId,
/// Error and Message.
/// </summary>
[ETModel.Message(10355)]
public class MH2C_AccountVerifyInfo_Set : Google.Protobuf.IMessage, IActorResponse {
	private static readonly Google.Protobuf.MessageParser<MH2C_AccountVerifyInfo_Set> _parser = new Google.Protobuf.MessageParser<MH2C_AccountVerifyInfo_Set>(() => (MH2C_AccountVerifyInfo_Set)MessagePool.Instance.Fetch(typeof(MH2C_AccountVerifyInfo_Set)));
	private int rpcId_;
	public static Google.Protobuf.MessageParser<MH2C_AccountVerifyInfo_Set> Parser {
		get { return _parser; }
	}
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
	
	private int state_;
	public int State {
		get { return state_; }
		set {
			state_ = value;
		}
	}
	
	public void WriteTo(Google.Protobuf.CodedOutputStream output) {
		if (State != 0) {
			output.WriteRawTag(8);
			output.WriteInt32(State);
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
		if (State != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
		}
		return size;
	}
	
	/// <summary>
	/// Each response parse starts from zero State and an empty Message, so a reused instance
	/// reporting no error reads Error as 0.
	/// </summary>
	public void MergeFrom(Google.Protobuf.CodedInputStream input) {
		state_ = 0;   rpcId_ = 0;   error_ = 0;   message_ = "";            			uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:									input.SkipLastField();					    continue;
				case 8: {	State /*Int32***/= input.ReadInt32();							    continue; }
				case 720: {	RpcId /*Int32***/= input.ReadInt32();							    continue; }
				case 728: {	Error /*Int32***/= input.ReadInt32();							    continue; }
				case 738: {	Message /*String***/ = input.ReadString();				            continue; }
			}
		}
	}
}
/// <summary>
/// Request carrying only AccountId at field 1 (Int64) and RpcId at field 90.
/// </summary>
[ETModel.Message(10356)]
public class C2R_AccountVerifyInfo_Request : Google.Protobuf.IMessage, IRequest {
	private static readonly Google.Protobuf.MessageParser<C2R_AccountVerifyInfo_Request> _parser = new Google.Protobuf.MessageParser<C2R_AccountVerifyInfo_Request>(() => (C2R_AccountVerifyInfo_Request)MessagePool.Instance.Fetch(typeof(C2R_AccountVerifyInfo_Request)));
	private int rpcId_;
	public static Google.Protobuf.MessageParser<C2R_AccountVerifyInfo_Request> Parser {
		get { return _parser; }
	}
	public int RpcId {
		get { return rpcId_; }
		set {
			rpcId_ = value;
		}
	}
	
	private long accountId_;
	public long AccountId {
		get { return accountId_; }
		set {
			accountId_ = value;
		}
	}
	
	public void WriteTo(Google.Protobuf.CodedOutputStream output) {
		if (AccountId != 0) {
			output.WriteRawTag(8);
			output.WriteInt64(AccountId);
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
		if (AccountId != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(AccountId);
		}
		return size;
	}
	
	/// <summary>
	/// Uses the same reset-then-read loop as the other requests. Every tag other than 8 and 720 is
	/// skipped.
	/// </summary>
	public void MergeFrom(Google.Protobuf.CodedInputStream input) {
		accountId_ = 0;   rpcId_ = 0;            			uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:									input.SkipLastField();					    continue;
				case 8: {	AccountId = input.ReadInt64();						                continue; }
				case 720: {	RpcId /*Int32***/= input.ReadInt32();							    continue; }
			}
		}
	}
}
/// <summary>
/// Response that adds a repeated Int32 list, Type, at field 2 to the State, RpcId, Error and
/// Message layout.
/// </summary>
[ETModel.Message(10357)]
public class R2C_AccountVerifyInfo_Request : Google.Protobuf.IMessage, IResponse {
	private static readonly Google.Protobuf.MessageParser<R2C_AccountVerifyInfo_Request> _parser = new Google.Protobuf.MessageParser<R2C_AccountVerifyInfo_Request>(() => (R2C_AccountVerifyInfo_Request)MessagePool.Instance.Fetch(typeof(R2C_AccountVerifyInfo_Request)));
	private int rpcId_;
	public static Google.Protobuf.MessageParser<R2C_AccountVerifyInfo_Request> Parser {
		get { return _parser; }
	}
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
	
	private int state_;
	public int State {
		get { return state_; }
		set {
			state_ = value;
		}
	}
	
	/// <summary>
	/// The codec is built for tag 18 (field 2, wire type 2), so the list is written packed: one
	/// tag, a byte length, then all values back to back. For Type = [1, 300] the output is 18, 3,
	/// 1, 172, 2.
	/// </summary>
	private readonly static Google.Protobuf.FieldCodec<int> _repeated_type_codec
        = Google.Protobuf.FieldCodec.ForInt32(18);
	/// <summary>
	/// MergeFrom clears this list in place rather than replacing it. Code holding this
	/// RepeatedField therefore sees its contents change when the message is parsed again.
	/// </summary>
	private Google.Protobuf.Collections.RepeatedField<int> type_ = new Google.Protobuf.Collections.RepeatedField<int>();
	public Google.Protobuf.Collections.RepeatedField<int> Type {
		get { return type_; }
		set {
			type_ = value;
		}
	}
	
	public void WriteTo(Google.Protobuf.CodedOutputStream output) {
		if (State != 0) {
			output.WriteRawTag(8);
			output.WriteInt32(State);
		}
		// Writes nothing for an empty list, so no separate presence check is needed.
		type_.WriteTo(output, _repeated_type_codec);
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
		if (State != 0) {
			size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
		}
		// Covers the tag, the length prefix and the values for a non-empty packed list, and adds 0
		// when the list is empty.
		size += type_.CalculateSize(_repeated_type_codec);
		return size;
	}
	
	public void MergeFrom(Google.Protobuf.CodedInputStream input) {
		state_ = 0;   type_.Clear();   rpcId_ = 0;   error_ = 0;   message_ = "";            			uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:									input.SkipLastField();					    continue;
				case 8: {	State /*Int32***/= input.ReadInt32();							    continue; }
				// Both tag 16 (field 2 as a single unpacked varint) and tag 18 (packed) are
				// accepted. AddEntriesFrom tells the forms apart by the tag and appends every
				// value, so repeated occurrences in one input accumulate rather than overwrite.
				case 16:
				case 18: {
					type_.AddEntriesFrom(input, _repeated_type_codec);
					continue; }
				case 720: {	RpcId /*Int32***/= input.ReadInt32();							    continue; }
				case 728: {	Error /*Int32***/= input.ReadInt32();							    continue; }
				case 738: {	Message /*String***/ = input.ReadString();				            continue; }
			}
		}
	}
}
}
