/*
 * Holds the state of one small game round as a protobuf message: ids, type, gold and step in
 * fields 1 to 4, two packed int32 lists in fields 5 and 6, and player and record ids in fields 7
 * and 8. M_GuaGuaKa and M_YuMaoJinDan nest it, and it is written, sized and read through the
 * protobuf stream helpers. MergeFrom zeroes every field before reading, so each read replaces the
 * whole state instead of merging into it.
 */
using ETModel;
using GoogleProtobuf=Google.Protobuf;
namespace ETHotfix {
[ETModel.Message(10048)]
public partial class M_LittleGameMsg : GoogleProtobuf.IMessage, IMessage {
	public static GoogleProtobuf.MessageParser<M_LittleGameMsg> Parser{
		get{ return _parser; }
	}
	private static readonly GoogleProtobuf.MessageParser<M_LittleGameMsg> _parser = new GoogleProtobuf.MessageParser<M_LittleGameMsg>(() => {
		return (M_LittleGameMsg)MessagePool.Instance.Fetch(typeof(M_LittleGameMsg));
	});

	private long gameId_;
	public long GameId {
		get { return gameId_; }
		set {gameId_ = value;}
	}

	private int type_;
	public int Type {
		get { return type_; }
		set {type_ = value;}
	}

	private long gold_;
	public long Gold {
		get { return gold_; }
		set {gold_ = value;}
	}

	private int step_;
	public int Step {
		get { return step_; }
		set {step_ = value;}
	}

	/// <summary>
	/// Tags 42 and 50 are fields 5 and 6 with the length-delimited wire type, so Bl and TenNum are
	/// written packed. An empty list writes no tag at all.
	/// </summary>
	private static readonly GoogleProtobuf.FieldCodec<int> _repeated_bl_codec = GoogleProtobuf.FieldCodec.ForInt32(42);
	private GoogleProtobuf.Collections.RepeatedField<int> bl_ = new GoogleProtobuf.Collections.RepeatedField<int>();
	public GoogleProtobuf.Collections.RepeatedField<int> Bl {
		get { return bl_; }
		set {bl_ = value;}
	}

	private static readonly GoogleProtobuf.FieldCodec<int> _repeated_tenNum_codec = GoogleProtobuf.FieldCodec.ForInt32(50);
	private GoogleProtobuf.Collections.RepeatedField<int> tenNum_ = new GoogleProtobuf.Collections.RepeatedField<int>();
	public GoogleProtobuf.Collections.RepeatedField<int> TenNum {
		get { return tenNum_; }
		set {tenNum_ = value;}
	}

	private long playerId_;
	public long PlayerId {
		get { return playerId_; }
		set {playerId_ = value;}
	}

	private long recordId_;
	public long RecordId {
		get { return recordId_; }
		set {recordId_ = value;}
	}

	/// <summary>
	/// Fields go out in ascending number order, and each scalar is skipped when it is zero, which
	/// matches the default a reader assumes for an absent field.
	/// </summary>
	public void WriteTo(GoogleProtobuf.CodedOutputStream output) {
		if (GameId != 0L) {
			output.WriteRawTag(8);
			output.WriteInt64(GameId);
		}
		if (Type != 0) {
			output.WriteRawTag(16);
			output.WriteInt32(Type);
		}
		if (Gold != 0L) {
			output.WriteRawTag(24);
			output.WriteInt64(Gold);
		}
		if (Step != 0) {
			output.WriteRawTag(32);
			output.WriteInt32(Step);
		}
		bl_.WriteTo(output, _repeated_bl_codec);
		tenNum_.WriteTo(output, _repeated_tenNum_codec);
		if (PlayerId != 0L) {
			output.WriteRawTag(56);
			output.WriteInt64(PlayerId);
		}
		if (RecordId != 0L) {
			output.WriteRawTag(64);
			output.WriteInt64(RecordId);
		}
	}

	/// <summary>
	/// The sum must match WriteTo byte for byte, because the wrapping messages use it through
	/// ComputeMessageSize as the length prefix. For example, GameId 1, Type 2 and Gold 150 give 2 +
	/// 2 + 3 = 7 bytes, while Type -1 alone would cost 1 + 10 = 11.
	/// </summary>
	public int CalculateSize() {
		int num8 = 0;
			if (GameId != 0L) {
				num8 += 1 + GoogleProtobuf.CodedOutputStream.ComputeInt64Size(GameId);
			}
			if (Type != 0) {
				num8 += 1 + GoogleProtobuf.CodedOutputStream.ComputeInt32Size(Type);
			}
			if (Gold != 0L) {
				num8 += 1 + GoogleProtobuf.CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (Step != 0) {
				num8 += 1 + GoogleProtobuf.CodedOutputStream.ComputeInt32Size(Step);
			}
			num8 += bl_.CalculateSize(_repeated_bl_codec);
			num8 += tenNum_.CalculateSize(_repeated_tenNum_codec);
			if (PlayerId != 0L) {
				num8 += 1 + GoogleProtobuf.CodedOutputStream.ComputeInt64Size(PlayerId);
			}
			if (RecordId != 0L) {
				num8 += 1 + GoogleProtobuf.CodedOutputStream.ComputeInt64Size(RecordId);
			}
			return num8;
	}

	public void MergeFrom(GoogleProtobuf.CodedInputStream input) {
		gameId_ = 0L;
		type_ = 0;
		gold_ = 0L;
		step_ = 0;
		bl_.Clear();
		tenNum_.Clear();
		playerId_ = 0L;
		recordId_ = 0L;

		uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				// Unknown tags are skipped, so any field this class does not define is dropped on
				// read and never written back.
				default:
					input.SkipLastField();
					break;
				case 8: {
						GameId = input.ReadInt64();
						break;
					}
				case 16: {
						Type = input.ReadInt32();
						break;
					}
				case 24: {
						Gold = input.ReadInt64();
						break;
					}
				case 32: {
						Step = input.ReadInt32();
						break;
					}
				// Tags 40 and 48 are the unpacked varint forms of fields 5 and 6. Both forms
				// append to the same list, so a sender using either encoding is read correctly.
				case 40:
				case 42: {
						bl_.AddEntriesFrom(input, _repeated_bl_codec);
						break;
					}
				case 48:
				case 50: {
						tenNum_.AddEntriesFrom(input, _repeated_tenNum_codec);
						break;
					}
				case 56: {
						PlayerId = input.ReadInt64();
						break;
					}
				case 64: {
						RecordId = input.ReadInt64();
						break;
					}
			}
		}
	}
}
}
