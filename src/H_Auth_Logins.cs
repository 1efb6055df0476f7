/*
 * Protobuf messages for login: M_Login_Info carries the account, password, device, sign code,
 * channel, version and flag fields. C2R_Login is a request wrapping one M_Login_Info with an RPC
 * id. Each class writes, sizes and reads itself in proto3 style, leaving out fields that hold
 * default values. Their parsers fetch instances from MessagePool, so MergeFrom first resets every
 * field before reading.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages

  /// <summary>
  /// The Message attribute tags this type with the number 10001; C2R_Login below uses 10002.
  /// </summary>
  [global::ETModel.Message(10001)]
  public class M_Login_Info : pb::IMessage, IMessage {
    /// <summary>
    /// Parsed instances come from the pool instead of new, so they may carry values from earlier
    /// use until MergeFrom resets them.
    /// </summary>
    private static readonly pb::MessageParser<M_Login_Info> _parser = new pb::MessageParser<M_Login_Info>(() => (M_Login_Info)MessagePool.Instance.Fetch(typeof(M_Login_Info)));
    public static pb::MessageParser<M_Login_Info> Parser {
      get {
        return _parser;
      }
    }

    public string Account {
      get {
        return account_;
      }
      set {
        // CheckNotNull rejects null with an exception; every string field defaults to empty.
        account_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string account_ = "";
    public string Password {
      get {
        return password_;
      }
      set {
        password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string password_ = "";
    public int Opt {
      get {
        return opt_;
      }
      set {
        opt_ = value;
      }
    }

    private int opt_;
    public string DeviceId {
      get {
        return deviceId_;
      }
      set {
        deviceId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string deviceId_ = "";
    public string SignCode {
      get {
        return signCode_;
      }
      set {
        signCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string signCode_ = "";
    public int ChannelType {
      get {
        return channelType_;
      }
      set {
        channelType_ = value;
      }
    }

    private int channelType_;
    public string Version {
      get {
        return version_;
      }
      set {
        version_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string version_ = "";
    public bool IsVn {
      get {
        return isVn_;
      }
      set {
        isVn_ = value;
      }
    }

    private bool isVn_;

    public void WriteTo(pb::CodedOutputStream output) {
	  // Each tag byte is the field number times 8 plus the wire type: 10 is field 1
	  // length-delimited, 24 is field 3 varint, 50 is field 6 and 72 is field 9; field 5 is never
	  // written.
	  if (Account.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Account);
      }
      if (Password.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Password);
      }
      if (Opt != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Opt);
      }
      if (DeviceId.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(DeviceId);
      }
      if (SignCode.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(SignCode);
      }
      if (ChannelType != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(ChannelType);
      }
      if (Version.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Version);
      }
      if (IsVn != false) {
        output.WriteRawTag(72);
        output.WriteBool(IsVn);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Account.Length != 0) {
        // Each field costs one tag byte plus its encoded payload, and the conditions here must
        // match those in WriteTo so the size agrees with the bytes written.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Account);
      }
      if (Password.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
      }
      if (Opt != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Opt);
      }
      if (DeviceId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceId);
      }
      if (SignCode.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SignCode);
      }
      if (ChannelType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChannelType);
      }
      if (Version.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Version);
      }
      if (IsVn != false) {
        // A true bool takes one tag byte and one value byte.
        size += 1 + 1;
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // Fields are reset to defaults first because pooled objects are reused, and absent fields
      // carry no bytes to overwrite old values.
      Account = "";
      Password = "";
      Opt = 0;
      DeviceId = "";
      SignCode = "";
      ChannelType = 0;
      Version = "";
      IsVn = false;
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, field 5 included, are skipped rather than failing the read.
            input.SkipLastField();
            break;
          case 10: {
            Account = input.ReadString();
            break;
          }
          case 18: {
            Password = input.ReadString();
            break;
          }
          case 24: {
            Opt = input.ReadInt32();
            break;
          }
          case 34: {
            DeviceId = input.ReadString();
            break;
          }
          case 50: {
            SignCode = input.ReadString();
            break;
          }
          case 56: {
            ChannelType = input.ReadInt32();
            break;
          }
          case 66: {
            Version = input.ReadString();
            break;
          }
          case 72: {
            IsVn = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  [global::ETModel.Message(10002)]
  public class C2R_Login : pb::IMessage, IRequest, IMessage {
    private static readonly pb::MessageParser<C2R_Login> _parser = new pb::MessageParser<C2R_Login>(() => (C2R_Login)MessagePool.Instance.Fetch(typeof(C2R_Login)));
    public static pb::MessageParser<C2R_Login> Parser {
      get {
        return _parser;
      }
    }

    public int RpcId {
      get {
        return rpcId_;
      }
      set {
        rpcId_ = value;
      }
    }

    private int rpcId_;
    public M_Login_Info LoginInfo {
      get {
        return loginInfo_;
      }
      set {
        loginInfo_ = value;
      }
    }

    private M_Login_Info loginInfo_;

    public void WriteTo(pb::CodedOutputStream output) {
	  // A null LoginInfo is left out entirely; an empty but non-null one is still written as a
	  // zero-length field 1.
	  if (loginInfo_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(LoginInfo);
      }
      if (RpcId != 0) {
        // RpcId is field 90 varint, so the tag is 90*8+0 = 720. As a varint that is two bytes: 208
        // (720 & 127 = 80, plus 128 for continuation) and 5 (720 >> 7).
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        // Two bytes for the 720 tag, matching WriteTo.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (loginInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LoginInfo);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // A previous LoginInfo goes back to the pool before the field is cleared; a new one read
      // below is allocated with new, not fetched from the pool.
      if (loginInfo_ != null) MessagePool.Instance.Recycle(loginInfo_);loginInfo_ = null;
      RpcId = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (loginInfo_ == null) {
              loginInfo_ = new M_Login_Info();
            }
            // If field 1 repeats, the same instance is read again, and because its MergeFrom
            // resets every field, the last occurrence wins.
            input.ReadMessage(loginInfo_);
            break;
          }
          case 720: {
            RpcId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  #endregion


  #region Enums

  #endregion

}
