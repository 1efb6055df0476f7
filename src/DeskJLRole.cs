/*
 * Defines a pooled protobuf message holding a position, a nested M_Role_Show_Info, a repeated long
 * Yafen list on field 3 and a string StrParams on field 6. WriteTo and CalculateSize apply the
 * same rule of leaving out default values, and the repeated field is written and sized through its
 * codec. MergeFrom clears every field, recycling the nested message, before it reads.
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
  [Message(10024)]
  public class DeskJLRole : Google.Protobuf.IMessage, IMessage {
    private static readonly MessageParser<DeskJLRole> _parser = new MessageParser<DeskJLRole>(() => (DeskJLRole)MessagePool.Instance.Fetch(typeof(DeskJLRole)));
    
    public static MessageParser<DeskJLRole> Parser { get { return _parser; } }

    private int pos_;
    private M_Role_Show_Info showInfo_;
    private RepeatedField<long> yafen_ = new RepeatedField<long>();
    /// <summary>
    /// Tag 26 is field 3 with wire type 2, so the codec writes Yafen packed: one tag, a byte
    /// length, then all the varints; an empty list writes nothing.
    /// </summary>
    private static readonly FieldCodec<long> _repeated_yafen_codec
        = FieldCodec.ForInt64(26);
    public DeskJLRole() {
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

    public RepeatedField<long> Yafen {
      get { return yafen_; }
      set {
        yafen_ = value;
      }
    }

    private string strParams_ = "";
    public string StrParams {
      get { return strParams_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so StrParams keeps a non-null value
        // and the Length checks in WriteTo and CalculateSize can rely on it.
        strParams_ = ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public void WriteTo(CodedOutputStream output) {
      if (Pos != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Pos);
      }
      if (showInfo_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(ShowInfo);
      }
      yafen_.WriteTo(output, _repeated_yafen_codec);
      if (StrParams.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(StrParams);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Pos != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(Pos);
      }
      if (showInfo_ != null) {
        size += 1 + CodedOutputStream.ComputeMessageSize(ShowInfo);
      }
      size += yafen_.CalculateSize(_repeated_yafen_codec);
      if (StrParams.Length != 0) {
        size += 1 + CodedOutputStream.ComputeStringSize(StrParams);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input) {
      pos_ = 0;
      if (showInfo_ != null) {
      	MessagePool.Instance.Recycle(showInfo_);
      }
      showInfo_ = null;
      yafen_.Clear();
      strParams_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8:
            Pos = input.ReadInt32();
            break;
          case 18: {
            if (showInfo_ == null) {
              showInfo_ = new M_Role_Show_Info();
            }
            input.ReadMessage(showInfo_);
            break;
          }
          // Both encodings are accepted: 26 reads a packed block and 24 a single unpacked varint,
          // and each appends to Yafen rather than replacing it.
          case 26:
          case 24: {
            yafen_.AddEntriesFrom(input, _repeated_yafen_codec);
            break;
          }
          case 50: {
            StrParams = input.ReadString();
            break;
          }
        }
      }
    }
  }

  #endregion
} // namespace ETHotfix

#endregion Designer generated code
