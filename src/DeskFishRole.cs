/*
 * Defines a pooled protobuf message for one role record: an int Pos, a nested M_Role_Show_Info and
 * eight further scalars on field numbers 6 to 13. WriteTo emits fields in ascending field order
 * and leaves out every zero, false or null value. CalculateSize applies the same skip rules to
 * predict the byte count. MergeFrom first restores all defaults, handing any nested ShowInfo back
 * to MessagePool, and then reads tags until the stream ends. Field numbers 3 to 5 have no member,
 * so values sent on them are skipped when read.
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
  	  [Message(10028)]
  public class DeskFishRole : Google.Protobuf.IMessage, IMessage {
    private int pos_;
    private M_Role_Show_Info showInfo_;
    private int pbNB1_;
    private int yumao_;
    private int lockFishId_;
    private int lockFishType_;
    private bool autoFire_;
    private long lockInsFishId_;
    private bool isSpeed_;
    private int lockMode_;

    /// <summary>
    /// The parser factory takes instances from MessagePool, so a parsed object may be a reused one;
    /// the reset at the top of MergeFrom is what keeps earlier values out.
    /// </summary>
    private static readonly MessageParser<DeskFishRole> _parser = new MessageParser<DeskFishRole>(() => (DeskFishRole)MessagePool.Instance.Fetch(typeof(DeskFishRole)));

    public static MessageParser<DeskFishRole> Parser { get { return _parser; } }

    public DeskFishRole() {
    }

    public int Pos {
      get { return pos_; }
      set {
        pos_ = value;
      }
    }

    public M_Role_Show_Info ShowInfo {
      get { return showInfo_; }
      set {
        showInfo_ = value;
      }
    }

    public int PbNB1 {
      get { return pbNB1_; }
      set {
        pbNB1_ = value;
      }
    }

    public int Yumao {
      get { return yumao_; }
      set {
        yumao_ = value;
      }
    }

    public int LockFishId {
      get { return lockFishId_; }
      set {
        lockFishId_ = value;
      }
    }

    public int LockFishType {
      get { return lockFishType_; }
      set {
        lockFishType_ = value;
      }
    }

    public bool AutoFire {
      get { return autoFire_; }
      set {
        autoFire_ = value;
      }
    }

    public long LockInsFishId {
      get { return lockInsFishId_; }
      set {
        lockInsFishId_ = value;
      }
    }

    public bool IsSpeed {
      get { return isSpeed_; }
      set {
        isSpeed_ = value;
      }
    }

    public int LockMode {
      get { return lockMode_; }
      set {
        lockMode_ = value;
      }
    }

    public void WriteTo(CodedOutputStream output) {
      if (Pos != 0) {
        // Single-byte tags are field number times eight plus wire type: 8 is field 1 varint, 18 is
        // field 2 length-delimited, and 48 through 104 are fields 6 through 13 varint.
        output.WriteRawTag(8);
        output.WriteInt32(Pos);
      }
      if (showInfo_ != null) {
        output.WriteRawTag(18);
        // WriteMessage writes the nested message's length prefix followed by its body, so
        // ShowInfo's own CalculateSize has to agree with what its WriteTo produces.
        output.WriteMessage(ShowInfo);
      }
      if (PbNB1 != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(PbNB1);
      }
      if (Yumao != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Yumao);
      }
      if (LockFishId != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(LockFishId);
      }
      if (LockFishType != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(LockFishType);
      }
      if (AutoFire != false) {
        output.WriteRawTag(80);
        output.WriteBool(AutoFire);
      }
      if (LockInsFishId != 0L) {
        output.WriteRawTag(88);
        output.WriteInt64(LockInsFishId);
      }
      if (IsSpeed != false) {
        output.WriteRawTag(96);
        output.WriteBool(IsSpeed);
      }
      if (LockMode != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(LockMode);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Pos != 0) {
        // ComputeInt32Size returns 10 for a negative value, so a negative Pos costs 11 bytes here,
        // while Pos = 1 costs 2.
        size += 1 + CodedOutputStream.ComputeInt32Size(Pos);
      }
      if (showInfo_ != null) {
        // ComputeMessageSize already includes the length prefix; the 1 is only the tag byte.
        size += 1 + CodedOutputStream.ComputeMessageSize(ShowInfo);
      }
      if (PbNB1 != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(PbNB1);
      }
      if (Yumao != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(Yumao);
      }
      if (LockFishId != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(LockFishId);
      }
      if (LockFishType != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(LockFishType);
      }
      if (AutoFire != false) {
        // A true bool is one tag byte plus one value byte; false is not sent at all and reads back
        // as false after the reset.
        size += 1 + 1;
      }
      if (LockInsFishId != 0L) {
        size += 1 + CodedOutputStream.ComputeInt64Size(LockInsFishId);
      }
      if (IsSpeed != false) {
        size += 1 + 1;
      }
      if (LockMode != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(LockMode);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input) {
      pos_ = 0;
      // The old nested message goes back to the pool before the reference is dropped, so a
      // ShowInfo obtained from this object before the call may be handed out again by the pool.
      if (showInfo_ != null) {
      	MessagePool.Instance.Recycle(showInfo_);
      }
      showInfo_ = null;
      pbNB1_ = 0;
      yumao_ = 0;
      lockFishId_ = 0;
      lockFishType_ = 0;
      autoFire_ = false;
      lockInsFishId_ = 0L;
      isSpeed_ = false;
      lockMode_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags for fields 3 to 5, or any other unknown field, are skipped here instead of
            // stopping the parse.
            input.SkipLastField();
            break;
          case 8: {
            Pos = input.ReadInt32();
            break;
          }
          case 18: {
            // After the reset showInfo_ is null, so the first field 2 creates a fresh
            // M_Role_Show_Info with new; a second field 2 in the same input merges into that same
            // object instead of replacing it.
            if (showInfo_ == null) {
              showInfo_ = new M_Role_Show_Info();
            }
            input.ReadMessage(showInfo_);
            break;
          }
          case 48: {
            PbNB1 = input.ReadInt32();
            break;
          }
          case 56: {
            Yumao = input.ReadInt32();
            break;
          }
          case 64: {
            LockFishId = input.ReadInt32();
            break;
          }
          case 72: {
            LockFishType = input.ReadInt32();
            break;
          }
          case 80: {
            AutoFire = input.ReadBool();
            break;
          }
          case 88: {
            LockInsFishId = input.ReadInt64();
            break;
          }
          case 96: {
            IsSpeed = input.ReadBool();
            break;
          }
          case 104: {
            LockMode = input.ReadInt32();
            break;
          }
        }
      }
    }
  }



  #endregion
  
} // namespace ETHotfix

#endregion Designer generated code
