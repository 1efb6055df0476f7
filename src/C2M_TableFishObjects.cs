/*
 * Encodes and decodes a request with two protobuf fields: an int RpcId on field 90 and a long
 * ActorId on field 94. CalculateSize and WriteTo skip either field when it is zero. MergeFrom
 * resets both before reading, so a pooled instance starts empty.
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
  [Message(10027)]
  public class C2M_TableFishObjects : Google.Protobuf.IMessage, IActorMapRequest {
    /// <summary>
    /// Parsed instances are fetched from MessagePool rather than constructed, which is why
    /// MergeFrom clears old values itself.
    /// </summary>
    private static readonly MessageParser<C2M_TableFishObjects> _parser = new MessageParser<C2M_TableFishObjects>(() => (C2M_TableFishObjects)MessagePool.Instance.Fetch(typeof(C2M_TableFishObjects)));

    public static MessageParser<C2M_TableFishObjects> Parser { get { return _parser; } }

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
    public C2M_TableFishObjects() {
    }

    public void WriteTo(CodedOutputStream output) {
      if (RpcId != 0) {
        // The two bytes are the varint form of tag 720 (field 90, wire type 0): 720 = 5 * 128 +
        // 80, so the low byte is 80 plus the continuation bit, 208, followed by 5.
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (ActorId != 0L) {
        output.WriteRawTag(240, 5);
        output.WriteInt64(ActorId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        // The 2 counts the two tag bytes; for RpcId = 5 the varint takes one byte, so the field
        // adds 3.
        size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (ActorId != 0L) {
        size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input) {
      rpcId_ = 0;
      actorId_ = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are read past and dropped, so the loop can go on until ReadTag
            // returns 0 at the end of the input.
            input.SkipLastField();
            break;
          case 720: {
            RpcId = input.ReadInt32();
            break;
          }
          case 752: {
            ActorId = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

  #endregion
} // namespace ETHotfix

#endregion Designer generated code
