/*
 * Carries the outcome of one hit as a protobuf message: a bullet id, a main fish id, a list of
 * auxiliary fish ids and a role id, plus RpcId and ActorId header fields. WriteTo emits only
 * non-zero fields, in ascending field-number order. CalculateSize returns the same byte count, so
 * callers can size a buffer before writing. MergeFrom resets every field before reading, so an
 * instance handed out by the parser never keeps values from an earlier use.
 */
using ETModel;
using GoogleProtobuf=Google.Protobuf;
namespace ETHotfix {
[ETModel.Message(10046)]
public partial class M2C_HitFish : GoogleProtobuf.IMessage, IActorMessage, IMessage {
	public static GoogleProtobuf.MessageParser<M2C_HitFish> Parser{
		get{ return _parser; }
	}
	/// <summary>
	/// The parser's factory takes instances from MessagePool instead of constructing them, so a
	/// parsed message may be a reused object. MergeFrom's resets depend on this.
	/// </summary>
	private static readonly GoogleProtobuf.MessageParser<M2C_HitFish> _parser = new GoogleProtobuf.MessageParser<M2C_HitFish>(() => {
		return (M2C_HitFish)MessagePool.Instance.Fetch(typeof(M2C_HitFish));
	});

	private int rpcId_;
	public int RpcId {
		get { return rpcId_; }
		set {rpcId_ = value;}
	}

	private long actorId_;
	public long ActorId {
		get { return actorId_; }
		set {actorId_ = value;}
	}

	private int bulletId_;
	public int BulletId {
		get { return bulletId_; }
		set {bulletId_ = value;}
	}

	private long mainFishId_;
	public long MainFishId {
		get { return mainFishId_; }
		set {mainFishId_ = value;}
	}

	/// <summary>
	/// Tag 26 is field 3 with the length-delimited wire type, so the list is written packed. For
	/// ids 7 and 300 that is tag 26, length 3, then the varint 7 (one byte) and the varint 300 (two
	/// bytes).
	/// </summary>
	private static readonly GoogleProtobuf.FieldCodec<long> _repeated_auxiliaryFish_codec = GoogleProtobuf.FieldCodec.ForInt64(26);
	private GoogleProtobuf.Collections.RepeatedField<long> auxiliaryFish_ = new GoogleProtobuf.Collections.RepeatedField<long>();
	public GoogleProtobuf.Collections.RepeatedField<long> AuxiliaryFish {
		get { return auxiliaryFish_; }
		set {auxiliaryFish_ = value;}
	}

	private long roleId_;
	public long RoleId {
		get { return roleId_; }
		set {roleId_ = value;}
	}

	public void WriteTo(GoogleProtobuf.CodedOutputStream output) {
		if (BulletId != 0) {
			output.WriteRawTag(8);
			output.WriteInt32(BulletId);
		}
		if (MainFishId != 0L) {
			output.WriteRawTag(16);
			output.WriteInt64(MainFishId);
		}
		auxiliaryFish_.WriteTo(output, _repeated_auxiliaryFish_codec);
		if (RoleId != 0L) {
			output.WriteRawTag(32);
			output.WriteInt64(RoleId);
		}
		// RpcId is field 90, and its varint tag 720 needs two bytes, 208 and 5: 0x50 with the
		// continuation bit set, then 720>>7. CalculateSize counts 2 tag bytes for it for the same
		// reason, and likewise 240, 5 for ActorId's tag 752.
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
		int num8 = 0;
			if (RpcId != 0) {
				num8 += 2 + GoogleProtobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L) {
				num8 += 2 + GoogleProtobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (BulletId != 0) {
				num8 += 1 + GoogleProtobuf.CodedOutputStream.ComputeInt32Size(BulletId);
			}
			if (MainFishId != 0L) {
				num8 += 1 + GoogleProtobuf.CodedOutputStream.ComputeInt64Size(MainFishId);
			}
			num8 += auxiliaryFish_.CalculateSize(_repeated_auxiliaryFish_codec);
			if (RoleId != 0L) {
				num8 += 1 + GoogleProtobuf.CodedOutputStream.ComputeInt64Size(RoleId);
			}
			return num8;
	}

	public void MergeFrom(GoogleProtobuf.CodedInputStream input) {
		bulletId_ = 0;
		mainFishId_ = 0L;
		auxiliaryFish_.Clear();
		roleId_ = 0L;
		rpcId_ = 0;
		actorId_ = 0L;

		uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:
					input.SkipLastField();
					break;
				case 8: {
						BulletId = input.ReadInt32();
						break;
					}
				case 16: {
						MainFishId = input.ReadInt64();
						break;
					}
				case 24:
				case 26: {
						auxiliaryFish_.AddEntriesFrom(input, _repeated_auxiliaryFish_codec);
						break;
					}
				case 32: {
						RoleId = input.ReadInt64();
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
}
