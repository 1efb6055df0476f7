/*
 * Defines a pooled protobuf response with an Id, a list of DeskJLRole players, start and end
 * times, a packed long list, a list of NKNV entries, an int index and two strings on fields 1 to
 * 9. It also carries RpcId, Error and Message on fields 90 to 92. WriteTo writes fields 1 to 9
 * first and the three reply fields last; CalculateSize adds the same terms in a different order,
 * which gives the same total. MergeFrom resets every field, returning each nested player and NKNV
 * entry to MessagePool, and then reads tags until the input ends.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace ETHotfix {
  	#region Messages
  [Message(10026)]
  public class M2C_TableJLObjects : Google.Protobuf.IMessage, IActorMapResponse {

    private static readonly MessageParser<M2C_TableJLObjects> _parser = new MessageParser<M2C_TableJLObjects>(() => (M2C_TableJLObjects)MessagePool.Instance.Fetch(typeof(M2C_TableJLObjects)));
    public static MessageParser<M2C_TableJLObjects> Parser { get { return _parser; } }

    private int rpcId_;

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
        message_ = ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    private long id_;
    private RepeatedField<DeskJLRole> players_ = new RepeatedField<DeskJLRole>();
    /// <summary>
    /// Tag 18 is field 2, length-delimited; players are parsed through DeskJLRole.Parser, so each
    /// entry comes from MessagePool, and the recycle loop in MergeFrom hands them back.
    /// </summary>
    private static readonly FieldCodec<DeskJLRole> _repeated_players_codec
        = FieldCodec.ForMessage(18, DeskJLRole.Parser);
    private long startTime_;
    private long endTime_;
    private RepeatedField<long> yafenNB1_ = new RepeatedField<long>();
    /// <summary>
    /// Tag 42 is field 5 with wire type 2, so YafenNB1 is written as one packed block of varints.
    /// </summary>
    private static readonly FieldCodec<long> _repeated_yafenNB1_codec
        = FieldCodec.ForInt64(42);
    private RepeatedField<NKNV> histroy_ = new RepeatedField<NKNV>();
    /// <summary>
    /// Tag 50 is field 6, length-delimited; each NKNV is written as its own tag, length and body,
    /// in list order.
    /// </summary>
    private static readonly FieldCodec<NKNV> _repeated_histroy_codec
        = FieldCodec.ForMessage(50, NKNV.Parser);
    public M2C_TableJLObjects() {
    }

    public int RpcId {
      get { return rpcId_; }
      set { rpcId_ = value; }
    }

    public long Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    public RepeatedField<DeskJLRole> Players {
      get { return players_; }
      set {
        players_ = value;
      }
    }

    public long StartTime {
      get { return startTime_; }
      set {
        startTime_ = value;
      }
    }

    public long EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
      }
    }

    public RepeatedField<long> YafenNB1 {
      get { return yafenNB1_; }
      set {
        yafenNB1_ = value;
      }
    }

    public RepeatedField<NKNV> Histroy {
      get { return histroy_; }
      set {
        histroy_ = value;
      }
    }

    private int nBeilvIndex_;
    public int NBeilvIndex {
      get { return nBeilvIndex_; }
      set {
        nBeilvIndex_ = value;
      }
    }

    private string channelName_ = "";
    public string ChannelName {
      get { return channelName_; }
      set {
        channelName_ = ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string token_ = "";
    public string Token {
      get { return token_; }
      set {
        token_ = ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public void WriteTo(CodedOutputStream output) {
      if (Id != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Id);
      }
      players_.WriteTo(output, _repeated_players_codec);
      if (StartTime != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(StartTime);
      }
      if (EndTime != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(EndTime);
      }
      yafenNB1_.WriteTo(output, _repeated_yafenNB1_codec);
      histroy_.WriteTo(output, _repeated_histroy_codec);
      if (NBeilvIndex != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(NBeilvIndex);
      }
      if (ChannelName.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(ChannelName);
      }
      if (Token.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(Token);
      }
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (Error != 0) {
        // Like 208 5 above, these are two-byte varint tags: 728 (field 91, varint) is 5 * 128 +
        // 88, giving 216 then 5, and 738 (field 92, wire type 2) is 5 * 128 + 98, giving 226 then
        // 5.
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
        // Fields 90 to 92 need two tag bytes, hence the 2, whereas the repeated-field terms below
        // already include their own tags and length prefixes.
        size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (Error != 0) {
        size += 2 + CodedOutputStream.ComputeInt32Size(Error);
      }
      if (Message.Length != 0) {
        size += 2 + CodedOutputStream.ComputeStringSize(Message);
      }
      if (Id != 0L) {
        size += 1 + CodedOutputStream.ComputeInt64Size(Id);
      }
      size += players_.CalculateSize(_repeated_players_codec);
      if (StartTime != 0L) {
        size += 1 + CodedOutputStream.ComputeInt64Size(StartTime);
      }
      if (EndTime != 0L) {
        size += 1 + CodedOutputStream.ComputeInt64Size(EndTime);
      }
      size += yafenNB1_.CalculateSize(_repeated_yafenNB1_codec);
      size += histroy_.CalculateSize(_repeated_histroy_codec);
      if (NBeilvIndex != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(NBeilvIndex);
      }
      if (ChannelName.Length != 0) {
        size += 1 + CodedOutputStream.ComputeStringSize(ChannelName);
      }
      if (Token.Length != 0) {
        size += 1 + CodedOutputStream.ComputeStringSize(Token);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input) {
      id_ = 0L;
      // Each player is recycled before Clear, because Clear only drops the references; this loop
      // is what returns them to MessagePool.
      for (int i = 0; i < players_.Count; i++) {
        MessagePool.Instance.Recycle(players_[i]);
      }
      players_.Clear();
      startTime_ = 0L;
      endTime_ = 0L;
      yafenNB1_.Clear();
      for (int i = 0; i < histroy_.Count; i++) {
        MessagePool.Instance.Recycle(histroy_[i]);
      }
      histroy_.Clear();
      nBeilvIndex_ = 0;
      channelName_ = "";
      token_ = "";
      rpcId_ = 0;
      error_ = 0;
      message_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8:
            Id = input.ReadInt64();
            break;
          case 18: {
            // Each tag 18 adds one player, so players accumulate in the order they appear on the
            // wire.
            players_.AddEntriesFrom(input, _repeated_players_codec);
            break;
          }
          case 24: {
            StartTime = input.ReadInt64();
            break;
          }
          case 32: {
            EndTime = input.ReadInt64();
            break;
          }
          case 42:
          // Field 5 is accepted packed (42) or unpacked (40), and both forms append to YafenNB1.
          case 40: {
            yafenNB1_.AddEntriesFrom(input, _repeated_yafenNB1_codec);
            break;
          }
          case 50: {
            histroy_.AddEntriesFrom(input, _repeated_histroy_codec);
            break;
          }
          case 56: {
            NBeilvIndex = input.ReadInt32();
            break;
          }
          case 66: {
            // ReadString goes through the property setter, so ChannelName and Token keep the
            // non-null rule enforced by CheckNotNull.
            ChannelName = input.ReadString();
            break;
          }
          case 74: {
            Token = input.ReadString();
            break;
          }
          // 720, 728 and 738 are reply fields 90, 91 and 92, matching the two-byte tags WriteTo
          // emits.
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
  }

  #endregion
} // namespace ETHotfix

#endregion Designer generated code
