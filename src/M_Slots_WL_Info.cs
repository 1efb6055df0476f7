/*
 * Holds one WL slot outcome: a list of ints in Result plus Multiple, Gold, DragonOdds and RedOdds.
 * It is embedded as a length-prefixed submessage in the WL free-game and settlement messages.
 * Result is written packed under a single field-1 tag, while the scalar fields 2–5 are written
 * only when non-zero. MergeFrom clears the list and scalars first, so reading into a reused
 * instance replaces its contents.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(10221)]
	public class M_Slots_WL_Info : Google.Protobuf.IMessage
	{
		
		/// <summary>
		/// Initialized non-null, so WriteTo, CalculateSize and MergeFrom can use it without checks.
		/// </summary>
		private RepeatedField<int> result_ = new RepeatedField<int>();
		private int multiple_;
		private long gold_;
		private int dragonOdds_;
		private int redOdds_;

		public static MessageParser<M_Slots_WL_Info> Parser => _parser;

		private static readonly MessageParser<M_Slots_WL_Info> _parser = new MessageParser<M_Slots_WL_Info>(() => (M_Slots_WL_Info)MessagePool.Instance.Fetch(typeof(M_Slots_WL_Info)));

		public RepeatedField<int> Result {
			get { return result_; }
			set { result_ = value; }
		}

		public int Multiple {
			get { return multiple_; }
			set { multiple_ = value; }
		}

		public long Gold {
			get { return gold_; }
			set { gold_ = value; }
		}

		public int DragonOdds {
			get { return dragonOdds_; }
			set { dragonOdds_ = value; }
		}

		public int RedOdds {
			get { return redOdds_; }
			set { redOdds_ = value; }
		}

		/// <summary>
		/// Tag 10 is field 1 with wire type 2, so Result is written packed. For {3, 5} that is tag
		/// 10, length 2, then bytes 3 and 5, four bytes in all; an empty list writes nothing.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_result_codec = FieldCodec.ForInt32(10);

		public M_Slots_WL_Info()
		{

		}

		public void WriteTo(CodedOutputStream output)
		{
			result_.WriteTo(output, _repeated_result_codec);
			if (Multiple != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(Multiple);
			}
			if (Gold != 0) {
				output.WriteRawTag(24);
				output.WriteInt64(Gold);
			}
			if (DragonOdds != 0) {
				output.WriteRawTag(32);
				output.WriteInt32(DragonOdds);
			}
			if (RedOdds != 0) {
				output.WriteRawTag(40);
				output.WriteInt32(RedOdds);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			// RepeatedField.CalculateSize includes the tag and length prefix for the packed run,
			// matching what result_.WriteTo emits.
			size += result_.CalculateSize(_repeated_result_codec);
			if (Multiple != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Multiple);
			}
			if (Gold != 0) {
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (DragonOdds != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(DragonOdds);
			}
			if (RedOdds != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(RedOdds);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			result_.Clear();
			Multiple = 0;
			Gold = 0;
			DragonOdds = 0;
			RedOdds = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					// Field 1 accepts both tag 8 (one unpacked value) and tag 10 (a packed run),
					// and AddEntriesFrom appends in either case.
					case 8:
					case 10: {
						result_.AddEntriesFrom(input, _repeated_result_codec);
						break;
					}
					case 16: {
						Multiple = input.ReadInt32();
						break;
					}
					case 24: {
						Gold = input.ReadInt64();
						break;
					}
					case 32: {
						DragonOdds = input.ReadInt32();
						break;
					}
					case 40: {
						RedOdds = input.ReadInt32();
						break;
					}
					default: {
						input.SkipLastField();
						break;
					}
				}
			}
		}
	}
}
