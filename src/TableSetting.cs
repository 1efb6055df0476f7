/*
 * Defines a pooled protobuf message with a single int Bg on field 1. WriteTo writes tag 8 and the
 * varint only when Bg is non-zero, CalculateSize counts the same bytes, and MergeFrom zeroes Bg
 * before reading.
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
  [Message(10029)]
  public class TableSetting : Google.Protobuf.IMessage {
    private static readonly MessageParser<TableSetting> _parser = new MessageParser<TableSetting>(() => (TableSetting)MessagePool.Instance.Fetch(typeof(TableSetting)));

    public static MessageParser<TableSetting> Parser { get { return _parser; } }

    private int bg_;

    public TableSetting() {
    }

    public int Bg {
      get { return bg_; }
      set {
        bg_ = value;
      }
    }

    public void WriteTo(CodedOutputStream output) {
      if (Bg != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Bg);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Bg != 0) {
        // Bg = 1 gives 1 + 1 = 2 bytes; Bg = 0 gives an empty encoding that reads back as 0
        // because of the reset.
        size += 1 + CodedOutputStream.ComputeInt32Size(Bg);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input) {
      bg_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any other tag is skipped, so input carrying extra fields still parses and only Bg is
            // kept.
            input.SkipLastField();
            break;
          case 8: {
            Bg = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  #endregion
} // namespace ETHotfix

#endregion Designer generated code
