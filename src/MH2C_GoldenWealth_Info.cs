/*
 * Encodes and decodes a response with a state, a repeated list of long values, a list of
 * M_GoldenWealth_Item entries and an optional single item, plus RPC id, error code and message.
 * MergeFrom first hands the nested items back to MessagePool, then rebuilds them from the stream.
 * List items are parsed through M_GoldenWealth_Item.Parser, so they also come from the pool.
 * WriteTo and CalculateSize have to cover the same fields, including the repeated ones through
 * their codecs.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Cryptography;
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;


namespace ETHotfix
{
	[ETModel.Message(10448)]
	public class MH2C_GoldenWealth_Info: pb::IMessage, IActorResponse
	{
		private int rpcId_;

		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private int error_;

		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}


		private string message_ = "";

		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int state_;

		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		/// <summary>
		/// Tag 18 is field 2 with wire type 2, so the codec writes the values packed: one tag, one
		/// length, then the varints.
		/// </summary>
		private static readonly pb::FieldCodec<long> _repeated_jP_codec = pb::FieldCodec.ForInt64(18u);
		private pbc::RepeatedField<long> jP_ = new pbc::RepeatedField<long>();

		public pbc::RepeatedField<long> JP
		{
			get { return jP_; }
			set { jP_ = value; }
		}

		private static readonly pb::FieldCodec<M_GoldenWealth_Item> _repeated_list_codec = pb::FieldCodec.ForMessage(34u, M_GoldenWealth_Item.Parser);
		private pbc::RepeatedField<M_GoldenWealth_Item> list_ = new pbc::RepeatedField<M_GoldenWealth_Item>();

		public pbc::RepeatedField<M_GoldenWealth_Item> List
		{
			get { return list_; }
			set { list_ = value; }
		}

		private M_GoldenWealth_Item weekMost_;

		public M_GoldenWealth_Item WeekMost
		{
			get { return weekMost_; }
			set { weekMost_ = value; }
		}

		public static pb::MessageParser<MH2C_GoldenWealth_Info> Parser { get { return _parser; } }
		private static readonly pb::MessageParser<MH2C_GoldenWealth_Info> _parser = new pb::MessageParser<MH2C_GoldenWealth_Info>(() => (MH2C_GoldenWealth_Info)MessagePool.Instance.Fetch(typeof(MH2C_GoldenWealth_Info)));


		public void WriteTo(pb::CodedOutputStream output)
		{
			if(State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			// An empty list writes nothing, and CalculateSize then adds 0 for it.
			jP_.WriteTo(output, _repeated_jP_codec);

			if (weekMost_ != null)
			{
				output.WriteRawTag(26);
				output.WriteMessage(WeekMost);
			}

			list_.WriteTo(output, _repeated_list_codec);

			if (rpcId_ != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize()
		{
			int num = 0;

			if (RpcId != 0)
			{
				num += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				num += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				num += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
			}
			if (State != 0)
			{
				num += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
			}
			num += jP_.CalculateSize(_repeated_jP_codec);
			if (weekMost_ != null)
			{
				// ComputeMessageSize already includes the length prefix, and the 1 is the tag byte
				// 26 (field 3, wire type 2).
				num += 1 + pb::CodedOutputStream.ComputeMessageSize(WeekMost);
			}
			num += list_.CalculateSize(_repeated_list_codec);
			return num;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			this.state_ = 0;
			this.jP_.Clear();
			// The old nested item goes back to the pool before the reference is dropped, so the
			// pool gets it again.
			if (this.weekMost_ != null)
			{
				MessagePool.Instance.Recycle(this.weekMost_);
				this.weekMost_ = null;
			}
			{
				// Each list entry is recycled before the list is cleared, because the entries
				// themselves came from the pool through the list codec.
				for (int i = 0; i < list_.Count; i++)
				{
					M_GoldenWealth_Item entity = list_[i] as M_GoldenWealth_Item;
					MessagePool.Instance.Recycle(entity);
				}
				list_.Clear();
			}
			this.rpcId_=0;
			this.error_=0;
			this.message_="";
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
					case 8u:
                        this.State = input.ReadInt32();
						continue;
					// Tag 16 is the unpacked form and 18 the packed form of field 2.
					// AddEntriesFrom accepts both, so either encoding parses.
					case 18u:
					case 16u:
                        this.jP_.AddEntriesFrom(input, _repeated_jP_codec);
						continue;
					case 26u:
						// After the reset weekMost_ is null, so the first field-3 entry creates a
						// new item. A repeated field 3 merges into that same item.
						if(weekMost_ == null)
							this.weekMost_ = new M_GoldenWealth_Item();
						input.ReadMessage(this.WeekMost);
						continue;
					case 34u:
                        this.list_.AddEntriesFrom(input, _repeated_list_codec);
						continue;
					case 720u:
						this.RpcId = input.ReadInt32();
						continue;
					case 728u:
						this.Error = input.ReadInt32();
						continue;
					case 738u:
                        // The string is assigned to the backing field directly, skipping the
                        // setter's null check, since ReadString returns a string.
                        this.message_ = input.ReadString();
						continue;
				}
				input.SkipLastField();
			}
		}
	}
}
