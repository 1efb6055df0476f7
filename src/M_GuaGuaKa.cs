/*
 * Wraps one optional M_LittleGameMsg as protobuf field 5, which is written only when it is set.
 */
using ETModel;
using GoogleProtobuf=Google.Protobuf;
namespace ETHotfix {
[ETModel.Message(10049)]
public partial class M_GuaGuaKa : GoogleProtobuf.IMessage, IMessage {
	public static GoogleProtobuf.MessageParser<M_GuaGuaKa> Parser{
		get{ return _parser; }
	}
	private static readonly GoogleProtobuf.MessageParser<M_GuaGuaKa> _parser = new GoogleProtobuf.MessageParser<M_GuaGuaKa>(() => {
		return (M_GuaGuaKa)MessagePool.Instance.Fetch(typeof(M_GuaGuaKa));
	});

	private M_LittleGameMsg game_;
	public M_LittleGameMsg Game {
		get { return game_; }
		set {game_ = value;}
	}

	public void WriteTo(GoogleProtobuf.CodedOutputStream output) {
		if (game_ != null) {
			output.WriteRawTag(42);
			output.WriteMessage(Game);
		}
	}

	public int CalculateSize() {
		int num8 = 0;
		if (game_ != null) {
			num8 += 1 + GoogleProtobuf.CodedOutputStream.ComputeMessageSize(Game);
		}
		return num8;
	}

	public void MergeFrom(GoogleProtobuf.CodedInputStream input) {
		// The old nested message goes back to MessagePool and the reference is cleared, so Game
		// stays null when the stream has no field 5.
		if (game_ != null) MessagePool.Instance.Recycle(game_);
		game_ = null;

		uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:
					input.SkipLastField();
					break;
				case 42: {
						// A fresh M_LittleGameMsg is created with new rather than fetched from the
						// pool. A second field 5 in the same stream is read into that same object,
						// and because M_LittleGameMsg.MergeFrom resets its fields, the last one
						// wins.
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
