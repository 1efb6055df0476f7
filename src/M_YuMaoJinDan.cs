/*
 * Carries a gold amount (field 1, int64), YumaoShuliang (field 4, int32) and an optional nested
 * M_LittleGameMsg (field 6). WriteTo, CalculateSize and MergeFrom follow the same pattern as the
 * nested message: zero fields are skipped on write, and every field is reset before reading.
 */
using ETModel;
using GoogleProtobuf=Google.Protobuf;
namespace ETHotfix {
[ETModel.Message(10050)]
public partial class M_YuMaoJinDan : GoogleProtobuf.IMessage, IMessage {
	public static GoogleProtobuf.MessageParser<M_YuMaoJinDan> Parser{
		get{ return _parser; }
	}
	private static readonly GoogleProtobuf.MessageParser<M_YuMaoJinDan> _parser = new GoogleProtobuf.MessageParser<M_YuMaoJinDan>(() => {
		return (M_YuMaoJinDan)MessagePool.Instance.Fetch(typeof(M_YuMaoJinDan));
	});

	private long gold_;
	public long Gold {
		get { return gold_; }
		set {gold_ = value;}
	}

	private int yumaoShuliang_;
	public int YumaoShuliang {
		get { return yumaoShuliang_; }
		set {yumaoShuliang_ = value;}
	}

	private M_LittleGameMsg game_;
	public M_LittleGameMsg Game {
		get { return game_; }
		set {game_ = value;}
	}

	public void WriteTo(GoogleProtobuf.CodedOutputStream output) {
		if (Gold != 0L) {
			output.WriteRawTag(8);
			output.WriteInt64(Gold);
		}
		if (YumaoShuliang != 0) {
			output.WriteRawTag(32);
			output.WriteInt32(YumaoShuliang);
		}
		if (game_ != null) {
			// Tag 50 is field 6 with the length-delimited wire type. WriteMessage puts the nested
			// size, taken from its CalculateSize, before its bytes, which is why CalculateSize
			// here adds 1 plus ComputeMessageSize.
			output.WriteRawTag(50);
			output.WriteMessage(Game);
		}
	}

	public int CalculateSize() {
		int num8 = 0;
			if (Gold != 0L) {
				num8 += 1 + GoogleProtobuf.CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (YumaoShuliang != 0) {
				num8 += 1 + GoogleProtobuf.CodedOutputStream.ComputeInt32Size(YumaoShuliang);
			}
		if (game_ != null) {
			num8 += 1 + GoogleProtobuf.CodedOutputStream.ComputeMessageSize(Game);
		}
		return num8;
	}

	public void MergeFrom(GoogleProtobuf.CodedInputStream input) {
		gold_ = 0L;
		yumaoShuliang_ = 0;
		// The previous nested message is recycled to MessagePool and dropped before reading. If
		// the stream has no tag 50, Game remains null; when it does, a new one is made with new.
		if (game_ != null) MessagePool.Instance.Recycle(game_);
		game_ = null;

		uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:
					input.SkipLastField();
					break;
				case 8: {
						Gold = input.ReadInt64();
						break;
					}
				case 32: {
						YumaoShuliang = input.ReadInt32();
						break;
					}
				case 50: {
						if (game_ == null) {
							game_ = new M_LittleGameMsg();
						}
						input.ReadMessage(game_);
						break;
					}
			}
		}
	}
}
}
