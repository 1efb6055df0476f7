/*
 * Encodes and decodes one record made of a nested M_Role_Show_Info and four numeric values at
 * fields 1 to 5. MergeFrom hands any old nested record back to MessagePool and zeroes the numbers
 * before reading. WriteTo writes only the non-null or non-zero fields, in field order.
 * CalculateSize counts one tag byte for each field, and for the nested record it counts its
 * length-prefixed size.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;


namespace ETHotfix
{
	[ETModel.Message(10449)]
	public class M_GoldenWealth_Item: pb::IMessage, IMessage
	{
		/// <summary>
		/// The nested record is null when absent. WriteTo and CalculateSize both test for null
		/// before using it.
		/// </summary>
		private M_Role_Show_Info player_;

		public M_Role_Show_Info Player
		{
			get { return player_; }
			set { player_ = value; }
		}
		
		private int jPType_;

		public int JPType
		{
			get { return jPType_; }
			set { jPType_ = value; }
		}
		
		private int goldenWealthCount_;

		public int GoldenWealthCount
		{
			get { return goldenWealthCount_; }
			set { goldenWealthCount_ = value; }
		}
		
		private long winScore_;

		public long WinScore
		{
			get { return winScore_; }
			set { winScore_ = value; }
		}
		
		private long timeStamp_;

		public long TimeStamp
		{
			get { return timeStamp_; }
			set { timeStamp_ = value; }
		}

		public static pb::MessageParser<M_GoldenWealth_Item> Parser { get { return _parser; } }
		private static readonly pb::MessageParser<M_GoldenWealth_Item> _parser = new pb::MessageParser<M_GoldenWealth_Item>(() => (M_GoldenWealth_Item)MessagePool.Instance.Fetch(typeof(M_GoldenWealth_Item)));


		public void WriteTo(pb::CodedOutputStream output)
		{
			if (player_ != null)
			{
				// Tag 10 is field 1 with wire type 2, so WriteMessage writes a length prefix
				// before the nested bytes.
				output.WriteRawTag(10);
				output.WriteMessage(Player);
			}
			if (JPType != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(JPType);
			}
			if (GoldenWealthCount != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(GoldenWealthCount);
			}
			if (WinScore != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(WinScore);
			}
			if (TimeStamp != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(TimeStamp);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (player_ != null)
			{
				// ComputeMessageSize includes the length prefix, and the 1 is the tag byte.
				num += 1 + pb::CodedOutputStream.ComputeMessageSize(Player);
			}
			if (JPType != 0)
			{
				num += 1 + pb::CodedOutputStream.ComputeInt32Size(JPType);
			}
			if (GoldenWealthCount != 0)
			{
				num += 1 + pb::CodedOutputStream.ComputeInt32Size(GoldenWealthCount);
			}
			if (WinScore != 0L)
			{
				num += 1 + pb::CodedOutputStream.ComputeInt64Size(WinScore);
			}
			if (TimeStamp != 0L)
			{
				num += 1 + pb::CodedOutputStream.ComputeInt64Size(TimeStamp);
			}
			return num;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			// The previous nested record goes back to the pool, so a reused item does not keep the
			// last player.
			if (this.player_ != null)
			{
				MessagePool.Instance.Recycle(this.player_);
				this.player_ = null;
			}
			this.jPType_ = 0;
			this.goldenWealthCount_ = 0;
			this.winScore_ = 0L;
			this.timeStamp_ = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
					case 10u:
						// player_ is null after the reset, so the first field-1 entry builds a new
						// record with new. A later field-1 entry merges into it.
						if(player_ == null)
							this.player_ = new M_Role_Show_Info();
						input.ReadMessage(this.Player);
						continue;
					case 16u:
                        this.JPType = input.ReadInt32();
						continue;
					case 24u:
                        this.GoldenWealthCount = input.ReadInt32();
						continue;
					case 32u:
                        this.WinScore = input.ReadInt64();
						continue;
					case 40u:
                        this.TimeStamp = input.ReadInt64();
						continue;
				}
				// Tags other than fields 1 to 5 are skipped.
				input.SkipLastField();
			}
		}
	}
}
