/*
 * Defines pooled protobuf message classes that hand-encode their own wire format with
 * Google.Protobuf streams. Each class pairs a static parser, whose factory takes instances from
 * MessagePool.Instance instead of allocating them, with WriteTo, CalculateSize and MergeFrom, and
 * all three must agree on the same field numbers and tag bytes. MergeFrom first resets every field
 * and recycles any nested or repeated child messages into the pool, so a reused instance is
 * overwritten rather than merged. Scalars equal to zero, false or an empty string, and null nested
 * messages, are left off the wire, and readers skip any tag they do not match. Container messages
 * such as M2C_Game_State, M_Rewards, M_Rewardss and M_Mail hold lists or single instances of the
 * smaller ones.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  /// <summary>
  /// MessageAttribute gives each class a ushort opcode. The classes here use consecutive values
  /// from 10117 to 10125, each class with its own value.
  /// </summary>
  [global::ETModel.MessageAttribute((ushort)10117)]
  public class C2G_Game_State : pb::IMessage, IActorMessage {
    /// <summary>
    /// The parser's factory pulls an instance from MessagePool rather than constructing one. That
    /// instance may still hold data from an earlier use, so correctness depends on MergeFrom
    /// resetting every field before it reads.
    /// </summary>
    private static readonly pb::MessageParser<C2G_Game_State> _parser = new pb::MessageParser<C2G_Game_State>(() => (C2G_Game_State)MessagePool.Instance.Fetch(typeof(C2G_Game_State)));
    public static pb::MessageParser<C2G_Game_State> Parser { get { return _parser; } }
    private int rpcId_;
    public int RpcId {
      get { return rpcId_;  }
      set {  rpcId_ = value; }
    }

    private long actorId_;
    public long ActorId {
      get { return actorId_; }
      set { actorId_ = value; }
    }

    /// <summary>
    /// RpcId and ActorId are varints at field numbers 90 and 91. Their tags, 720 and 728, each need
    /// two varint bytes. For 720: 720 &amp; 127 = 80, and setting the continuation bit 128 gives
    /// 208; 720 &gt;&gt; 7 = 5. So the tag is written as 208, 5.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero values are skipped to match proto3 defaults. A reader then sees no tag and keeps the
      // zero that MergeFrom set. For example, RpcId = 1 writes the three bytes 208, 5, 1.
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (ActorId != 0L) {
        output.WriteRawTag(216, 5);
        output.WriteInt64(ActorId);
      }
    }
    /// <summary>
    /// Must count exactly the bytes WriteTo emits: each present field costs its two tag bytes plus
    /// its varint length. For example, RpcId = 1 and ActorId = 0 give 2 + 1 = 3.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (ActorId != 0L) {
        // A negative ActorId is encoded as a 64-bit varint and always takes ten bytes, so that
        // field then adds 12.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
      }
      return size;
    }
    /// <summary>
    /// Resets both fields first so a pooled instance carries nothing over from its previous use.
    /// The loop ends when ReadTag returns 0 at the end of the stream or the current limit.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      rpcId_ = 0;
      actorId_ = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unmatched tags are skipped rather than stored, so such fields are dropped if the
          // message is written back out. This includes the same field numbers arriving with a
          // different wire type, such as 722 for field 90.
          default:
            input.SkipLastField();
            break;
          // 720 = (90 << 3) | 0, which is field 90 with the varint wire type.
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

  [global::ETModel.MessageAttribute((ushort)10118)]
  public class M2C_Game_State : pb::IMessage, IActorMessage {
    private static readonly pb::MessageParser<M2C_Game_State> _parser = new pb::MessageParser<M2C_Game_State>(() => (M2C_Game_State)MessagePool.Instance.Fetch(typeof(M2C_Game_State)));
    public static pb::MessageParser<M2C_Game_State> Parser { get { return _parser; } }
    /// <summary>
    /// Field 1 with wire type 2 (length-delimited) gives the tag (1 &lt;&lt; 3) | 2 = 10. Entries
    /// are parsed through M_Game_State.Parser, so they also come from the pool.
    /// </summary>
    private static readonly pb::FieldCodec<M_Game_State> _repeated_gameStates_codec
        = pb::FieldCodec.ForMessage(10, M_Game_State.Parser);
    /// <summary>
    /// The setter swaps the whole list. MergeFrom only recycles the entries of whichever list the
    /// field holds at that moment.
    /// </summary>
    private pbc::RepeatedField<M_Game_State> gameStates_ = new pbc::RepeatedField<M_Game_State>();
    public pbc::RepeatedField<M_Game_State> GameStates {
      get { return gameStates_; }
      set { gameStates_ = value; }
    }

    private int rpcId_;
    public int RpcId {
      get { return rpcId_;  }
      set {  rpcId_ = value; }
    }

    private long actorId_;
    public long ActorId {
      get { return actorId_; }
      set { actorId_ = value; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // Each game state is written as its own tag-10 record with a length prefix, ahead of the
      // field 90 and 91 values. An empty list writes nothing.
      gameStates_.WriteTo(output, _repeated_gameStates_codec);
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
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (ActorId != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
      }
      // Adds one tag byte, one length varint and the body for each entry. The additions come in a
      // different order from WriteTo, but the sum is the same.
      size += gameStates_.CalculateSize(_repeated_gameStates_codec);
      return size;
    }
    public void MergeFrom(pb::CodedInputStream input) {
      // Entries go back to the pool before Clear, because they were fetched from it through the
      // codec's parser. After this the list is empty, and reading appends fresh entries.
      for (int i = 0; i < gameStates_.Count; ++i) {
        MessagePool.Instance.Recycle(gameStates_[i]);
      }
      gameStates_.Clear();
      rpcId_ = 0;
      actorId_ = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // AddEntriesFrom reads one entry per occurrence of tag 10, so repeated occurrences
            // accumulate in stream order.
            gameStates_.AddEntriesFrom(input, _repeated_gameStates_codec);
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
  }

  /// <summary>
  /// A plain nested record, not an actor message, carried in M2C_Game_State's list. Its four fields
  /// use numbers 1 to 4.
  /// </summary>
  [global::ETModel.MessageAttribute((ushort)10119)]
  public class M_Game_State : pb::IMessage, IMessage {
    private static readonly pb::MessageParser<M_Game_State> _parser = new pb::MessageParser<M_Game_State>(() => (M_Game_State)MessagePool.Instance.Fetch(typeof(M_Game_State)));
    public static pb::MessageParser<M_Game_State> Parser { get { return _parser; } }
    private int gameId_;
    public int GameId {
      get { return gameId_;  }
      set {  gameId_ = value; }
    }

    private int num_;
    public int Num {
      get { return num_;  }
      set {  num_ = value; }
    }

    private int state_;
    public int State {
      get { return state_;  }
      set {  state_ = value; }
    }

    private bool isHaveActivity_;
    public bool IsHaveActivity {
      get { return isHaveActivity_;  }
      set {  isHaveActivity_ = value; }
    }

    /// <summary>
    /// Fields 1 to 4 are varints with one-byte tags (field &lt;&lt; 3): 8, 16, 24 and 32. With
    /// GameId = 3, State = 2 and the others zero, this writes 8, 3, 24, 2.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (GameId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(GameId);
      }
      if (Num != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Num);
      }
      if (State != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(State);
      }
      // The bool is written only when true, and its value is then the single byte 1.
      if (IsHaveActivity != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsHaveActivity);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (GameId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GameId);
      }
      if (Num != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Num);
      }
      if (State != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      if (IsHaveActivity != false) {
        // A true bool costs one tag byte plus one value byte, hence the constant 2.
        size += 2;
      }
      return size;
    }
    /// <summary>
    /// Every field is reset before reading, so fields absent from the input end up zero or false.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      gameId_ = 0;
      num_ = 0;
      state_ = 0;
      isHaveActivity_ = false;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            GameId = input.ReadInt32();
            break;
          }
          case 16: {
            Num = input.ReadInt32();
            break;
          }
          case 24: {
            State = input.ReadInt32();
            break;
          }
          case 32: {
            // ReadBool treats any nonzero varint as true.
            IsHaveActivity = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// ActorId here uses field 94 (tag 752, raw bytes 240, 5), not 91 as in the other actor messages
  /// in this document. WriteTo and MergeFrom both use 94, so both ends must encode this message
  /// with this class's layout.
  /// </summary>
  [global::ETModel.MessageAttribute((ushort)10120)]
  public class M2C_LZ_Over : pb::IMessage, IActorMessage {
    private static readonly pb::MessageParser<M2C_LZ_Over> _parser = new pb::MessageParser<M2C_LZ_Over>(() => (M2C_LZ_Over)MessagePool.Instance.Fetch(typeof(M2C_LZ_Over)));
    public static pb::MessageParser<M2C_LZ_Over> Parser { get { return _parser; } }
    private int rpcId_;
    public int RpcId {
      get { return rpcId_;  }
      set {  rpcId_ = value; }
    }

    private long actorId_;
    public long ActorId {
      get { return actorId_; }
      set { actorId_ = value; }
    }

    private long playerId_;
    public long PlayerId {
      get { return playerId_;  }
      set {  playerId_ = value; }
    }

    private long tableId_;
    public long TableId {
      get { return tableId_;  }
      set {  tableId_ = value; }
    }

    private int pos_;
    public int Pos {
      get { return pos_;  }
      set {  pos_ = value; }
    }

    /// <summary>
    /// Fields are written in ascending field-number order: 1, 2 and 3, then 90 and 94.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(PlayerId);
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
      if (ActorId != 0L) {
        // 752 & 127 = 112, and adding the continuation bit gives 240; 752 >> 7 = 5.
        output.WriteRawTag(240, 5);
        output.WriteInt64(ActorId);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (ActorId != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
      }
      if (PlayerId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PlayerId);
      }
      if (TableId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TableId);
      }
      if (Pos != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pos);
      }
      return size;
    }
    /// <summary>
    /// All five fields are reset, including RpcId and ActorId, before the tag loop.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      playerId_ = 0L;
      tableId_ = 0L;
      pos_ = 0;
      rpcId_ = 0;
      actorId_ = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            PlayerId = input.ReadInt64();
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
          // 752 = (94 << 3) | 0, which is field 94 as a varint.
          case 752: {
            ActorId = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A reward record with an enum type, two 64-bit amounts, two nested NKNV messages and a time
  /// value, at fields 1 to 6.
  /// </summary>
  [global::ETModel.MessageAttribute((ushort)10121)]
  public class M_Reward : pb::IMessage, IMessage {
    private static readonly pb::MessageParser<M_Reward> _parser = new pb::MessageParser<M_Reward>(() => (M_Reward)MessagePool.Instance.Fetch(typeof(M_Reward)));
    public static pb::MessageParser<M_Reward> Parser { get { return _parser; } }
    /// <summary>
    /// The zero enum value is the default and is never written.
    /// </summary>
    private EGoodType type_ = (EGoodType)0;
    public EGoodType Type {
      get { return type_;  }
      set {  type_ = value; }
    }

    private long diffValue_;
    public long DiffValue {
      get { return diffValue_;  }
      set {  diffValue_ = value; }
    }

    private long finalValue_;
    public long FinalValue {
      get { return finalValue_;  }
      set {  finalValue_ = value; }
    }

    private NKNV startP_;
    public NKNV StartP {
      get { return startP_;  }
      set {  startP_ = value; }
    }

    private NKNV endP_;
    public NKNV EndP {
      get { return endP_;  }
      set {  endP_ = value; }
    }

    private long lastValidTime_;
    public long LastValidTime {
      get { return lastValidTime_;  }
      set {  lastValidTime_ = value; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Type != (EGoodType)0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (DiffValue != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(DiffValue);
      }
      if (FinalValue != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(FinalValue);
      }
      // Nested messages are written only when non-null. Each goes under tag (4 << 3) | 2 = 34 or
      // (5 << 3) | 2 = 42, followed by a length prefix and its body. A non-null but empty nested
      // message still writes its tag and a zero length.
      if (startP_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(StartP);
      }
      if (endP_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(EndP);
      }
      if (LastValidTime != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(LastValidTime);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (Type != (EGoodType)0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)Type);
      }
      if (DiffValue != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(DiffValue);
      }
      if (FinalValue != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FinalValue);
      }
      if (startP_ != null) {
        // ComputeMessageSize already includes the length prefix, so the added 1 covers only the
        // tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(StartP);
      }
      if (endP_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EndP);
      }
      if (LastValidTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastValidTime);
      }
      return size;
    }
    public void MergeFrom(pb::CodedInputStream input) {
      type_ = (EGoodType)0;
      diffValue_ = 0L;
      finalValue_ = 0L;
      // Nested messages are returned to the pool and set to null. If the input then has no field 4
      // or 5, those properties read as null.
      if (startP_ != null) {
        MessagePool.Instance.Recycle(startP_);
      }
      startP_ = null;
      if (endP_ != null) {
        MessagePool.Instance.Recycle(endP_);
      }
      endP_ = null;
      lastValidTime_ = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // The enum is cast from the raw int, so a value that matches no named member is kept
            // as that number.
            Type = (EGoodType) input.ReadEnum();
            break;
          }
          case 16: {
            DiffValue = input.ReadInt64();
            break;
          }
          case 24: {
            FinalValue = input.ReadInt64();
            break;
          }
          case 34: {
            // When absent, the nested NKNV is created with new rather than fetched from the pool.
            // If tag 34 appears twice in one input, the second occurrence is merged into the
            // instance the first one created.
            if (startP_ == null) {
              startP_ = new NKNV();
            }
            input.ReadMessage(startP_);
            break;
          }
          case 42: {
            if (endP_ == null) {
              endP_ = new NKNV();
            }
            input.ReadMessage(endP_);
            break;
          }
          case 48: {
            LastValidTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Groups rewards under a source type and an optional NKNV reason at field 3.
  /// </summary>
  [global::ETModel.MessageAttribute((ushort)10122)]
  public class M_Rewards : pb::IMessage, IMessage {
    private static readonly pb::MessageParser<M_Rewards> _parser = new pb::MessageParser<M_Rewards>(() => (M_Rewards)MessagePool.Instance.Fetch(typeof(M_Rewards)));
    public static pb::MessageParser<M_Rewards> Parser { get { return _parser; } }
    private RewardSourceType type_ = (RewardSourceType)0;
    public RewardSourceType Type {
      get { return type_;  }
      set {  type_ = value; }
    }

    /// <summary>
    /// Field 2, length-delimited, gives the tag (2 &lt;&lt; 3) | 2 = 18.
    /// </summary>
    private static readonly pb::FieldCodec<M_Reward> _repeated_rewards_codec
        = pb::FieldCodec.ForMessage(18, M_Reward.Parser);
    private pbc::RepeatedField<M_Reward> rewards_ = new pbc::RepeatedField<M_Reward>();
    public pbc::RepeatedField<M_Reward> Rewards {
      get { return rewards_; }
      set { rewards_ = value; }
    }

    private NKNV reason_;
    public NKNV Reason {
      get { return reason_;  }
      set {  reason_ = value; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Type != (RewardSourceType)0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      // Written between field 1 and field 3 to keep the output in ascending field order.
      rewards_.WriteTo(output, _repeated_rewards_codec);
      if (reason_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Reason);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (Type != (RewardSourceType)0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)Type);
      }
      size += rewards_.CalculateSize(_repeated_rewards_codec);
      if (reason_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Reason);
      }
      return size;
    }
    public void MergeFrom(pb::CodedInputStream input) {
      // Recycles the old rewards and the old reason before parsing, in the same way M_Reward
      // handles its nested messages.
      for (int i = 0; i < rewards_.Count; ++i) {
        MessagePool.Instance.Recycle(rewards_[i]);
      }
      rewards_.Clear();
      if (reason_ != null) {
        MessagePool.Instance.Recycle(reason_);
      }
      reason_ = null;
      type_ = (RewardSourceType)0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Type = (RewardSourceType) input.ReadEnum();
            break;
          }
          case 18: {
            rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
            break;
          }
          case 26: {
            if (reason_ == null) {
              reason_ = new NKNV();
            }
            input.ReadMessage(reason_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// The outermost list wrapper: field 1 repeats M_Rewards, each of which repeats M_Reward. Parsing
  /// therefore fills three levels of pooled instances.
  /// </summary>
  [global::ETModel.MessageAttribute((ushort)10123)]
  public class M_Rewardss : pb::IMessage, IMessage {
    private static readonly pb::MessageParser<M_Rewardss> _parser = new pb::MessageParser<M_Rewardss>(() => (M_Rewardss)MessagePool.Instance.Fetch(typeof(M_Rewardss)));
    public static pb::MessageParser<M_Rewardss> Parser { get { return _parser; } }
    private static readonly pb::FieldCodec<M_Rewards> _repeated_rewardss_codec
        = pb::FieldCodec.ForMessage(10, M_Rewards.Parser);
    private pbc::RepeatedField<M_Rewards> rewardss_ = new pbc::RepeatedField<M_Rewards>();
    public pbc::RepeatedField<M_Rewards> Rewardss {
      get { return rewardss_; }
      set { rewardss_ = value; }
    }

    /// <summary>
    /// With no other fields, an empty list writes zero bytes and CalculateSize returns 0.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      rewardss_.WriteTo(output, _repeated_rewardss_codec);
    }
    public int CalculateSize() {
      int size = 0;
      size += rewardss_.CalculateSize(_repeated_rewardss_codec);
      return size;
    }
    /// <summary>
    /// This loop recycles only the outer M_Rewards entries. The M_Reward lists inside them are
    /// recycled by M_Rewards.MergeFrom when a pooled instance is parsed again.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      for (int i = 0; i < rewardss_.Count; ++i) {
        MessagePool.Instance.Recycle(rewardss_[i]);
      }
      rewardss_.Clear();
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            rewardss_.AddEntriesFrom(input, _repeated_rewardss_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A mail record with a nested sender, two times, rewards at field 5, a state and two strings at
  /// fields 7 and 8.
  /// </summary>
  [global::ETModel.MessageAttribute((ushort)10124)]
  public class M_Mail : pb::IMessage, IMessage {
    private static readonly pb::MessageParser<M_Mail> _parser = new pb::MessageParser<M_Mail>(() => (M_Mail)MessagePool.Instance.Fetch(typeof(M_Mail)));
    public static pb::MessageParser<M_Mail> Parser { get { return _parser; } }
    private long id_;
    public long Id {
      get { return id_;  }
      set {  id_ = value; }
    }

    private M_Role_Show_Info sender_;
    public M_Role_Show_Info Sender {
      get { return sender_;  }
      set {  sender_ = value; }
    }

    private long createTime_;
    public long CreateTime {
      get { return createTime_;  }
      set {  createTime_ = value; }
    }

    private long endTime_;
    public long EndTime {
      get { return endTime_;  }
      set {  endTime_ = value; }
    }

    /// <summary>
    /// (5 &lt;&lt; 3) | 2 = 42. The reward list sits between EndTime (field 4) and State (field 6)
    /// in the write order.
    /// </summary>
    private static readonly pb::FieldCodec<M_Reward> _repeated_rewards_codec
        = pb::FieldCodec.ForMessage(42, M_Reward.Parser);
    private pbc::RepeatedField<M_Reward> rewards_ = new pbc::RepeatedField<M_Reward>();
    public pbc::RepeatedField<M_Reward> Rewards {
      get { return rewards_; }
      set { rewards_ = value; }
    }

    private int state_;
    public int State {
      get { return state_;  }
      set {  state_ = value; }
    }

    /// <summary>
    /// Strings start empty, and the setter rejects null through CheckNotNull, which throws. WriteTo
    /// relies on this when it reads Content.Length.
    /// </summary>
    private string content_ = "";
    public string Content {
      get { return content_;  }
      set { 
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");  }
    }

    private string title_ = "";
    public string Title {
      get { return title_;  }
      set { 
        title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");  }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Id);
      }
      if (sender_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Sender);
      }
      if (CreateTime != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(CreateTime);
      }
      if (EndTime != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(EndTime);
      }
      rewards_.WriteTo(output, _repeated_rewards_codec);
      if (State != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(State);
      }
      // Empty strings are omitted. Non-empty ones are written as UTF-8 with a length prefix under
      // tag (7 << 3) | 2 = 58.
      if (Content.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Content);
      }
      if (Title.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Title);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (Id != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
      }
      if (sender_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Sender);
      }
      if (CreateTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CreateTime);
      }
      if (EndTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
      }
      size += rewards_.CalculateSize(_repeated_rewards_codec);
      if (State != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      if (Content.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus the length prefix. A five-character ASCII
        // title therefore costs 1 + 1 + 5 = 7.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      }
      if (Title.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
      }
      return size;
    }
    public void MergeFrom(pb::CodedInputStream input) {
      id_ = 0L;
      if (sender_ != null) {
        MessagePool.Instance.Recycle(sender_);
      }
      sender_ = null;
      createTime_ = 0L;
      endTime_ = 0L;
      for (int i = 0; i < rewards_.Count; ++i) {
        MessagePool.Instance.Recycle(rewards_[i]);
      }
      rewards_.Clear();
      state_ = 0;
      // The backing fields are set to empty directly; the null-checking setters are not needed for
      // this reset.
      content_ = "";
      title_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt64();
            break;
          }
          case 18: {
            // The sender is created with new when absent, like the NKNV fields of M_Reward.
            if (sender_ == null) {
              sender_ = new M_Role_Show_Info();
            }
            input.ReadMessage(sender_);
            break;
          }
          case 24: {
            CreateTime = input.ReadInt64();
            break;
          }
          case 32: {
            EndTime = input.ReadInt64();
            break;
          }
          case 42: {
            rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
            break;
          }
          case 48: {
            State = input.ReadInt32();
            break;
          }
          case 58: {
            Content = input.ReadString();
            break;
          }
          case 66: {
            Title = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Carries only RpcId and ActorId at fields 90 and 91, encoded exactly as in C2G_Game_State. It
  /// is marked IActorRequest rather than IActorMessage.
  /// </summary>
  [global::ETModel.MessageAttribute((ushort)10125)]
  public class C2G_Mail_List : pb::IMessage, IActorRequest {
    private static readonly pb::MessageParser<C2G_Mail_List> _parser = new pb::MessageParser<C2G_Mail_List>(() => (C2G_Mail_List)MessagePool.Instance.Fetch(typeof(C2G_Mail_List)));
    public static pb::MessageParser<C2G_Mail_List> Parser { get { return _parser; } }
    private int rpcId_;
    public int RpcId {
      get { return rpcId_;  }
      set {  rpcId_ = value; }
    }

    private long actorId_;
    public long ActorId {
      get { return actorId_; }
      set { actorId_ = value; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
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
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (ActorId != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
      }
      return size;
    }
    public void MergeFrom(pb::CodedInputStream input) {
      rpcId_ = 0;
      actorId_ = 0L;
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
            ActorId = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  #endregion

}
