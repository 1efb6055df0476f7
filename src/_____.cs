/*
 * Defines protobuf wire messages, each class coding its own serialization by hand. WriteTo emits
 * every non-zero or non-empty field as a tag followed by its value. CalculateSize adds up the same
 * bytes, and MergeFrom clears all fields and then reads tags until the input returns tag 0. Every
 * Parser builds its instances through MessagePool.Instance.Fetch, so an object being filled may
 * already hold values from an earlier use. Payload fields use field numbers 1 to 4 and one-byte
 * tags, while RpcId, Error, Message and ActorId use field numbers 90 and up, which need two-byte
 * tags.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ETHotfix
{
	/// <summary>
	/// Carries an instance id and a multiplier as protobuf fields 1 and 2, both varints. The class
	/// has no RpcId or ActorId.
	/// </summary>
	[ETModel.Message(10487)]
	public class M_Fish_Odds: Google.Protobuf.IMessage, IMessage
  {
    /// <summary>
    /// The factory takes the object from MessagePool instead of constructing it, so MergeFrom must
    /// reset every field itself.
    /// </summary>
    private static readonly MessageParser<M_Fish_Odds> _parser = new MessageParser<M_Fish_Odds>(() => { return (M_Fish_Odds)MessagePool.Instance.Fetch(typeof(M_Fish_Odds)); });
    
    public static MessageParser<M_Fish_Odds> Parser { get { return _parser; } }
		
    private long instanceId_;
    public long InstanceId
    {
      get { return instanceId_; }
      set
      {
        instanceId_ = value;
      }
    }
		/// <summary>倍数</summary>
    private int odds_;
    public int Odds
    {
      get { return odds_; }
      set
      {
        odds_ = value;
      }
    }
		
    /// <summary>
    /// A zero value is never written, so a reader cannot tell a zero field from one that is
    /// missing.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (InstanceId != 0L) {
        // The tag 8 is (field 1 << 3) | wire type 0, and a single varint byte holds it because it
        // is below 128.
        output.WriteRawTag(8);
        output.WriteInt64(InstanceId);
      }
      if (Odds != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Odds);
      }
    }

    /// <summary>
    /// The result must match what WriteTo emits. For example, InstanceId 300 gives 1 + 2 bytes and
    /// Odds 5 gives 1 + 1 bytes, so the total is 5, and both fields at zero give 0. A negative
    /// value takes 10 varint bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (InstanceId != 0L) {
        size += 1 + CodedOutputStream.ComputeInt64Size(InstanceId);
      }
      if (Odds != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(Odds);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // The reset is needed because absent fields are never assigned in the loop below, and a
      // pooled object would otherwise keep its old values.
      instanceId_ = 0L;
      odds_ = 0;
      // ReadTag returns 0 once the input is exhausted, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // An unrecognised tag has its value skipped by wire type, so fields added later by the
            // sender do not break parsing.
            input.SkipLastField();
            break;
          case 8: {
  InstanceId = input.ReadInt64();
  break;
}
          case 16: {
  Odds = input.ReadInt32();
  break;
}
        }
      }
    }
  }
	
	/// <summary>
	/// Carries a fish instance id as field 1 and a direction string as field 2 (wire type 2, tag
	/// 18), plus RpcId at field 90 and ActorId at field 94.
	/// </summary>
	[ETModel.Message(10488)]
	public class C2M_Fire_PangXie: Google.Protobuf.IMessage, IActorMapMessage
  {
    private static readonly MessageParser<C2M_Fire_PangXie> _parser = new MessageParser<C2M_Fire_PangXie>(() => { return (C2M_Fire_PangXie)MessagePool.Instance.Fetch(typeof(C2M_Fire_PangXie)); });
    
    public static MessageParser<C2M_Fire_PangXie> Parser { get { return _parser; } }
		
    public int RpcId { get; set; }
    public long ActorId { get; set; }
		
    /// <summary>鱼id</summary>
    private long fishInstanceId_;
    public long FishInstanceId
    {
      get { return fishInstanceId_; }
      set
      {
        fishInstanceId_ = value;
      }
    }
		/// <summary>方向</summary>
    private string direction_ = "";
    public string Direction
    {
      get { return direction_; }
      set
      {
        // ProtoPreconditions.CheckNotNull throws ArgumentNullException for null, so Direction is
        // never null and the Length checks below can rely on that.
        direction_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
		
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (FishInstanceId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(FishInstanceId);
      }
      // An empty Direction is omitted, just as zero numbers are, and MergeFrom restores it to ""
      // when the field is absent.
      if (Direction.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Direction);
      }
      if (RpcId != 0) {
        // The bytes 208 and 5 are the varint form of 720 = (90 << 3) | 0. 720 & 127 is 80, which
        // with the continuation bit becomes 208, and 720 >> 7 is 5.
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (ActorId != 0L) {
        // The bytes 240 and 5 encode 752 = (94 << 3) | 0, so ActorId is field 94 in this class.
        // MergeFrom matches the same value in its case 752.
        output.WriteRawTag(240, 5);
        output.WriteInt64(ActorId);
      }
    }

    /// <summary>
    /// The fields are summed in a different order from WriteTo, which is harmless because only the
    /// total is returned. Each field numbered 90 or above adds 2 tag bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (ActorId != 0L) {
        size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
      }
      if (FishInstanceId != 0L) {
        size += 1 + CodedOutputStream.ComputeInt64Size(FishInstanceId);
      }
      if (Direction.Length != 0) {
        // ComputeStringSize counts a varint length prefix plus the UTF-8 bytes. Direction "left"
        // gives 1 + 4, and the tag makes it 6.
        size += 1 + CodedOutputStream.ComputeStringSize(Direction);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      fishInstanceId_ = 0L;
      // RpcId and ActorId are reset along with the payload, because an absent field would
      // otherwise keep its pooled value.
      direction_ = "";
      RpcId = 0;
      ActorId = 0L;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
  FishInstanceId = input.ReadInt64();
  break;
}
          case 18: {
  Direction = input.ReadString();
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
        }
      }
    }
  }
	
	/// <summary>
	/// Uses the same field layout as C2M_Fire_PangXie, with PlayerId taking field 1. It is built as
	/// an IActorMessage.
	/// </summary>
	[ETModel.Message(10489)]
	public class M2C_Fire_PangXie: Google.Protobuf.IMessage, IActorMessage
  {
    private static readonly MessageParser<M2C_Fire_PangXie> _parser = new MessageParser<M2C_Fire_PangXie>(() => { return (M2C_Fire_PangXie)MessagePool.Instance.Fetch(typeof(M2C_Fire_PangXie)); });
    
    public static MessageParser<M2C_Fire_PangXie> Parser { get { return _parser; } }
		
    public int RpcId { get; set; }
    public long ActorId { get; set; }
		
    /// <summary>玩家id</summary>
    private long playerId_;
    public long PlayerId
    {
      get { return playerId_; }
      set
      {
        playerId_ = value;
      }
    }
		/// <summary>方向</summary>
    private string direction_ = "";
    /// <summary>
    /// The setter rejects null just as the Direction setter in C2M_Fire_PangXie does.
    /// </summary>
    public string Direction
    {
      get { return direction_; }
      set
      {
        direction_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
		
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (PlayerId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(PlayerId);
      }
      if (Direction.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Direction);
      }
      if (RpcId != 0) {
        // RpcId uses the same two-byte tag for field 90, and ActorId uses field 94, as in the
        // other IActorMapMessage-style classes.
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (ActorId != 0L) {
        output.WriteRawTag(240, 5);
        output.WriteInt64(ActorId);
      }
    }

    /// <summary>
    /// PlayerId 1 takes 1 + 1 bytes and RpcId 7 takes 2 + 1 bytes, so together they give 5 when
    /// Direction is empty and ActorId is 0.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (ActorId != 0L) {
        size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
      }
      if (PlayerId != 0L) {
        size += 1 + CodedOutputStream.ComputeInt64Size(PlayerId);
      }
      if (Direction.Length != 0) {
        size += 1 + CodedOutputStream.ComputeStringSize(Direction);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // Every field is reset before reading, so a message that contains only RpcId leaves PlayerId
      // and Direction at 0 and "".
      playerId_ = 0L;
      direction_ = "";
      RpcId = 0;
      ActorId = 0L;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
  PlayerId = input.ReadInt64();
  break;
}
          case 18: {
  Direction = input.ReadString();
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
        }
      }
    }
  }
	
	/// <summary>
	/// A request with no payload that carries only RpcId and ActorId. Both zero makes CalculateSize
	/// return 0 and WriteTo emit nothing.
	/// </summary>
	[ETModel.Message(10490)]
	public class C2MH_Change_Table: Google.Protobuf.IMessage, IActorRequest
  {
    private static readonly MessageParser<C2MH_Change_Table> _parser = new MessageParser<C2MH_Change_Table>(() => { return (C2MH_Change_Table)MessagePool.Instance.Fetch(typeof(C2MH_Change_Table)); });
    
    public static MessageParser<C2MH_Change_Table> Parser { get { return _parser; } }
		
    public int RpcId { get; set; }
    public long ActorId { get; set; }
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (ActorId != 0L) {
        // Here the bytes 216 and 5 encode 728 = (91 << 3) | 0, so ActorId is field 91 in this
        // class. That differs from field 94 in the IActorMapMessage classes, and MergeFrom uses
        // case 728 to match.
        output.WriteRawTag(216, 5);
        output.WriteInt64(ActorId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (ActorId != 0L) {
        size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
      }
      return size;
    }

    /// <summary>
    /// Values received under tag 752 in this class fall to the default branch and are skipped
    /// rather than stored as ActorId.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      RpcId = 0;
      ActorId = 0L;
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
            ActorId = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
	
	/// <summary>
	/// The response carries RpcId at field 90, Error at field 91 and an optional Message string at
	/// field 92, followed by map type, table id and position at fields 1 to 3.
	/// </summary>
	[ETModel.Message(10491)]
	public class MH2C_Change_Table: Google.Protobuf.IMessage, IActorResponse
  {
    private static readonly MessageParser<MH2C_Change_Table> _parser = new MessageParser<MH2C_Change_Table>(() => { return (MH2C_Change_Table)MessagePool.Instance.Fetch(typeof(MH2C_Change_Table)); });
    
    public static MessageParser<MH2C_Change_Table> Parser { get { return _parser; } }
		
    public int RpcId { get; set; }
    public int Error { get; set; }
    /// <summary>
    /// 可不带
    /// </summary>
    private string message_ = "";
    public string Message
    {
      get { return message_; }
      set
      {
        // Message cannot be set to null, so the Length check in WriteTo always has a string to
        // test.
        message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
		
    /// <summary>地图类型</summary>
    private int mapType_;
    public int MapType
    {
      get { return mapType_; }
      set
      {
        mapType_ = value;
      }
    }
		/// <summary>桌子id</summary>
    private long tableId_;
    public long TableId
    {
      get { return tableId_; }
      set
      {
        tableId_ = value;
      }
    }
		/// <summary>自己所在的桌子在服务器的位置</summary>
    private int pos_;
    public int Pos
    {
      get { return pos_; }
      set
      {
        pos_ = value;
      }
    }
		
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (MapType != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(MapType);
      }
      if (TableId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(TableId);
      }
      if (Pos != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Pos);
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
        // The bytes 226 and 5 encode 738 = (92 << 3) | 2. Wire type 2 marks a length-prefixed
        // string.
        output.WriteRawTag(226, 5);
        output.WriteString(Message);
      }
    }

    /// <summary>
    /// A negative Error such as -1 is sign-extended to 10 varint bytes, so it adds 2 + 10 = 12. The
    /// tag sizes here are 2 bytes for RpcId, Error and Message and 1 byte for fields 1 to 3.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (Error != 0) {
        size += 2 + CodedOutputStream.ComputeInt32Size(Error);
      }
      if (Message.Length != 0) {
        size += 2 + CodedOutputStream.ComputeStringSize(Message);
      }
      if (MapType != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(MapType);
      }
      if (TableId != 0L) {
        size += 1 + CodedOutputStream.ComputeInt64Size(TableId);
      }
      if (Pos != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(Pos);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      mapType_ = 0;
      tableId_ = 0L;
      pos_ = 0;
      RpcId = 0;
      Error = 0;
      // Clearing Message to "" here means a response without field 92 reads back as empty text,
      // not leftover text from a pooled object.
      message_ = "";
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
  MapType = input.ReadInt32();
  break;
}
          case 16: {
  TableId = input.ReadInt64();
  break;
}
          case 24: {
  Pos = input.ReadInt32();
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
  }
	
	/// <summary>
	/// Sends a main fish id (field 1), a repeated list of auxiliary fish ids (field 2) and the Pb
	/// value (field 3), plus RpcId at field 90 and ActorId at field 94.
	/// </summary>
	[ETModel.Message(10492)]
	public class C2M_Fish_Tiger_HitFish: Google.Protobuf.IMessage, IActorMapMessage
  {
    private static readonly MessageParser<C2M_Fish_Tiger_HitFish> _parser = new MessageParser<C2M_Fish_Tiger_HitFish>(() => { return (C2M_Fish_Tiger_HitFish)MessagePool.Instance.Fetch(typeof(C2M_Fish_Tiger_HitFish)); });
    
    public static MessageParser<C2M_Fish_Tiger_HitFish> Parser { get { return _parser; } }
		
    public int RpcId { get; set; }
    public long ActorId { get; set; }
		
    /// <summary>主鱼id</summary>
    private long mainFishId_;
    public long MainFishId
    {
      get { return mainFishId_; }
      set
      {
        mainFishId_ = value;
      }
    }
		/// <summary>辅助鱼id</summary>
    private RepeatedField<long> auxiliaryFish_ = new RepeatedField<long>();
    public RepeatedField<long> AuxiliaryFish
    {
      get { return auxiliaryFish_; }
      set
      {
        // The setter replaces the list object itself. Callers holding the earlier RepeatedField no
        // longer see changes to the message.
        auxiliaryFish_ = value;
      }
    }
		
    /// <summary>
    /// The tag 18 is (field 2 &lt;&lt; 3) | 2, so the codec writes AuxiliaryFish as one packed,
    /// length-prefixed block of varints.
    /// </summary>
    private static readonly FieldCodec<long> _repeated_auxiliaryFish_codec
        = FieldCodec.ForInt64(18);
    /// <summary>赔率</summary>
    private int pb_;
    public int Pb
    {
      get { return pb_; }
      set
      {
        pb_ = value;
      }
    }
		
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (MainFishId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(MainFishId);
      }
      // An empty list writes nothing at all, and a non-empty one writes tag 18, the byte length,
      // and then each id as a varint.
      auxiliaryFish_.WriteTo(output, _repeated_auxiliaryFish_codec);
      if (Pb != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Pb);
      }
      if (RpcId != 0) {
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
        size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (ActorId != 0L) {
        size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
      }
      if (MainFishId != 0L) {
        size += 1 + CodedOutputStream.ComputeInt64Size(MainFishId);
      }
      // Ids {1, 2, 3} give 1 tag byte + 1 length byte + 3 value bytes = 5, and an empty list adds
      // 0.
      size += auxiliaryFish_.CalculateSize(_repeated_auxiliaryFish_codec);
      if (Pb != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(Pb);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      mainFishId_ = 0L;
      // AddEntriesFrom appends to the list, so the list must be cleared first or ids left on a
      // pooled object would be kept.
      auxiliaryFish_.Clear();
      pb_ = 0;
      RpcId = 0;
      ActorId = 0L;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
  MainFishId = input.ReadInt64();
  break;
}
          // Tag 18 is the packed form and tag 16 the unpacked form (field 2, wire type 0).
          // AddEntriesFrom accepts either, so senders using either encoding are read the same way.
          case 18:
          case 16: {
  auxiliaryFish_.AddEntriesFrom(input, _repeated_auxiliaryFish_codec);
  break;
}
          case 24: {
  Pb = input.ReadInt32();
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
        }
      }
    }
  }
	
	/// <summary>
	/// Uses the same layout as C2M_Fish_Tiger_HitFish, with a second repeated id list, HitFish,
	/// added at field 4.
	/// </summary>
	[ETModel.Message(10493)]
	public class C2M_Fish_Dargon_HitFish: Google.Protobuf.IMessage, IActorMapMessage
  {
    private static readonly MessageParser<C2M_Fish_Dargon_HitFish> _parser = new MessageParser<C2M_Fish_Dargon_HitFish>(() => { return (C2M_Fish_Dargon_HitFish)MessagePool.Instance.Fetch(typeof(C2M_Fish_Dargon_HitFish)); });
    
    public static MessageParser<C2M_Fish_Dargon_HitFish> Parser { get { return _parser; } }
		
    public int RpcId { get; set; }
    public long ActorId { get; set; }
		
    /// <summary>主鱼id</summary>
    private long mainFishId_;
    public long MainFishId
    {
      get { return mainFishId_; }
      set
      {
        mainFishId_ = value;
      }
    }
		/// <summary>辅助鱼id</summary>
    private RepeatedField<long> auxiliaryFish_ = new RepeatedField<long>();
    public RepeatedField<long> AuxiliaryFish
    {
      get { return auxiliaryFish_; }
      set
      {
        auxiliaryFish_ = value;
      }
    }
		
    private static readonly FieldCodec<long> _repeated_auxiliaryFish_codec
        = FieldCodec.ForInt64(18);
    /// <summary>赔率</summary>
    private int pb_;
    public int Pb
    {
      get { return pb_; }
      set
      {
        pb_ = value;
      }
    }
		/// <summary>玩家命中的鱼</summary>
    private RepeatedField<long> hitFish_ = new RepeatedField<long>();
    public RepeatedField<long> HitFish
    {
      get { return hitFish_; }
      set
      {
        hitFish_ = value;
      }
    }
		
    /// <summary>
    /// The tag 34 is (field 4 &lt;&lt; 3) | 2, so HitFish is written packed in the same way as
    /// AuxiliaryFish.
    /// </summary>
    private static readonly FieldCodec<long> _repeated_hitFish_codec
        = FieldCodec.ForInt64(34);
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (MainFishId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(MainFishId);
      }
      auxiliaryFish_.WriteTo(output, _repeated_auxiliaryFish_codec);
      if (Pb != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Pb);
      }
      // HitFish goes between Pb and RpcId, keeping the written fields in ascending field-number
      // order. An empty list emits no bytes.
      hitFish_.WriteTo(output, _repeated_hitFish_codec);
      if (RpcId != 0) {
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
        size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (ActorId != 0L) {
        size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
      }
      if (MainFishId != 0L) {
        size += 1 + CodedOutputStream.ComputeInt64Size(MainFishId);
      }
      size += auxiliaryFish_.CalculateSize(_repeated_auxiliaryFish_codec);
      if (Pb != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(Pb);
      }
      // Both repeated lists add their packed size, including tag and length prefix, only when
      // non-empty.
      size += hitFish_.CalculateSize(_repeated_hitFish_codec);
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      mainFishId_ = 0L;
      auxiliaryFish_.Clear();
      pb_ = 0;
      // Both lists are cleared because each parsed element is appended to whatever the list
      // already holds.
      hitFish_.Clear();
      RpcId = 0;
      ActorId = 0L;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
  MainFishId = input.ReadInt64();
  break;
}
          case 18:
          case 16: {
  auxiliaryFish_.AddEntriesFrom(input, _repeated_auxiliaryFish_codec);
  break;
}
          case 24: {
  Pb = input.ReadInt32();
  break;
}
          // Tag 34 carries packed ids and tag 32 (field 4, wire type 0) carries single unpacked
          // ids, and both land in HitFish.
          case 34:
          case 32: {
  hitFish_.AddEntriesFrom(input, _repeated_hitFish_codec);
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
        }
      }
    }
  }
	
	/// <summary>
	/// A request carrying one integer state as field 1. Like C2MH_Change_Table, it places ActorId
	/// at field 91 with tag bytes 216 and 5.
	/// </summary>
	[ETModel.Message(10494)]
	public class C2MH_PlayerState_Set: Google.Protobuf.IMessage, IActorRequest
  {
    private static readonly MessageParser<C2MH_PlayerState_Set> _parser = new MessageParser<C2MH_PlayerState_Set>(() => { return (C2MH_PlayerState_Set)MessagePool.Instance.Fetch(typeof(C2MH_PlayerState_Set)); });
    
    public static MessageParser<C2MH_PlayerState_Set> Parser { get { return _parser; } }
		
    public int RpcId { get; set; }
    public long ActorId { get; set; }
		
    /// <summary>状态</summary>
    private int playerState_;
    public int PlayerState
    {
      get { return playerState_; }
      set
      {
        playerState_ = value;
      }
    }
		
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // A PlayerState of 0 is not written, so the receiver reads it back as 0 because MergeFrom
      // resets the field first.
      if (PlayerState != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(PlayerState);
      }
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (ActorId != 0L) {
        output.WriteRawTag(216, 5);
        output.WriteInt64(ActorId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (ActorId != 0L) {
        size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
      }
      // PlayerState 2 with RpcId 1 gives 1 + 1 plus 2 + 1, so the total is 5 bytes.
      if (PlayerState != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(PlayerState);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      playerState_ = 0;
      RpcId = 0;
      ActorId = 0L;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
  PlayerState = input.ReadInt32();
  break;
}
          case 720: {
            RpcId = input.ReadInt32();
            break;
          }
          // 728 is the tag that matches the 216 and 5 written by WriteTo, so ActorId round-trips
          // here. A tag of 752 would instead be skipped.
          case 728: {
            ActorId = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
	
	/// <summary>
	/// The response to the player-state request carries the resulting state at field 1 and a switch
	/// count at field 2, alongside RpcId, Error and Message at fields 90 to 92.
	/// </summary>
	[ETModel.Message(10495)]
	public class MH2C_PlayerState_Set: Google.Protobuf.IMessage, IActorResponse
  {
    private static readonly MessageParser<MH2C_PlayerState_Set> _parser = new MessageParser<MH2C_PlayerState_Set>(() => { return (MH2C_PlayerState_Set)MessagePool.Instance.Fetch(typeof(MH2C_PlayerState_Set)); });
    
    public static MessageParser<MH2C_PlayerState_Set> Parser { get { return _parser; } }
		
    public int RpcId { get; set; }
    public int Error { get; set; }
    /// <summary>
    /// 可不带
    /// </summary>
    private string message_ = "";
    public string Message
    {
      get { return message_; }
      set
      {
        message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
		
    /// <summary>当前状态</summary>
    private int state_;
    public int State
    {
      get { return state_; }
      set
      {
        state_ = value;
      }
    }
		/// <summary>状态切换次数</summary>
    private int canSwitchPlayerStateNum_;
    public int CanSwitchPlayerStateNum
    {
      get { return canSwitchPlayerStateNum_; }
      set
      {
        canSwitchPlayerStateNum_ = value;
      }
    }
		
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (State != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(State);
      }
      // The count is written only when non-zero, so a value of 0 travels as an absent field and
      // parses back as 0.
      if (CanSwitchPlayerStateNum != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CanSwitchPlayerStateNum);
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
        size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (Error != 0) {
        size += 2 + CodedOutputStream.ComputeInt32Size(Error);
      }
      // An empty Message contributes nothing. "ok" would add 2 tag bytes + 1 length byte + 2
      // characters = 5.
      if (Message.Length != 0) {
        size += 2 + CodedOutputStream.ComputeStringSize(Message);
      }
      if (State != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(State);
      }
      if (CanSwitchPlayerStateNum != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(CanSwitchPlayerStateNum);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      state_ = 0;
      canSwitchPlayerStateNum_ = 0;
      RpcId = 0;
      Error = 0;
      // Message is reset directly through its backing field, which skips the null check that the
      // setter would apply to "".
      message_ = "";
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
  State = input.ReadInt32();
  break;
}
          case 16: {
  CanSwitchPlayerStateNum = input.ReadInt32();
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
          // 738 is (92 << 3) | 2, which matches the 226 and 5 bytes that WriteTo emits for
          // Message.
          case 738: {
            Message = input.ReadString();
            break;
          }
        }
      }
    }
  }
	
}
