/*
 * Defines a small pooled protobuf message with an int Key on field 1 and two longs, Value and
 * Value2, on fields 2 and 3. WriteTo and CalculateSize both leave out zero fields, so an all-zero
 * instance encodes to zero bytes. MergeFrom sets all three back to zero before reading, so a field
 * absent from the input reads as zero.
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
  [Message(10025)]
  public class NKNV : Google.Protobuf.IMessage, IMessage {
    /// <summary>
    /// Instances come from MessagePool; M2C_TableJLObjects uses this parser for its list entries
    /// and recycles them when it resets.
    /// </summary>
    private static readonly MessageParser<NKNV> _parser = new MessageParser<NKNV>(() => (NKNV)MessagePool.Instance.Fetch(typeof(NKNV)));
    
    public static MessageParser<NKNV> Parser { get { return _parser; } }

    private int key_;
    private long value_;
    private long value2_;
    public NKNV() {
    }

    public int Key {
      get { return key_; }
      set {
        key_ = value;
      }
    }

    public long Value {
      get { return value_; }
      set {
        value_ = value;
      }
    }

    public long Value2 {
      get { return value2_; }
      set {
        value2_ = value;
      }
    }

    public void WriteTo(CodedOutputStream output) {
      if (Key != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Key);
      }
      if (Value != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(Value);
      }
      if (Value2 != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(Value2);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Key != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(Key);
      }
      if (Value != 0L) {
        // Value = 300 takes a 2-byte varint, so together with its tag byte the field adds 3 bytes.
        size += 1 + CodedOutputStream.ComputeInt64Size(Value);
      }
      if (Value2 != 0L) {
        size += 1 + CodedOutputStream.ComputeInt64Size(Value2);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input) {
      key_ = 0;
      value_ = 0L;
      value2_ = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8:
            Key = input.ReadInt32();
            break;
          case 16:
            Value = input.ReadInt64();
            break;
          case 24:
            Value2 = input.ReadInt64();
            break;
        }
      }
    }
  }

  #endregion
} // namespace ETHotfix

#endregion Designer generated code
