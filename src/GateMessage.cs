/*
 * Defines the protobuf messages for ETHotfix, each written directly against Google.Protobuf's
 * CodedInputStream and CodedOutputStream: MergeFrom reads, WriteTo writes and CalculateSize
 * predicts how many bytes WriteTo will produce. Every type's static Parser gets instances from
 * MessagePool.Instance.Fetch. Every MergeFrom first resets all fields and passes any nested
 * messages to MessagePool.Instance.Recycle, so a pooled instance can be refilled with no
 * leftovers. Fields that are zero, false, empty or null are never written, and a reader treats
 * their absence as that default. RpcId, Error, Message and ActorId sit at field numbers 90 to 94,
 * whose tags take two bytes, while payload fields use numbers 1 to 4, whose tags take one byte.
 */
namespace ETHotfix
{
using System;
using Google.Protobuf;
using ETModel;
	/// <summary>
	/// An actor message holding a list of M_Table_Detail entries at field 1 and ActorId at field
	/// 94.
	/// </summary>
	[ETModel.MessageAttribute(10100)]
	public class G2C_Table_Detail: Google.Protobuf.IMessage, IActorMessage
	{
		private long actorId;
		private Google.Protobuf.Collections.RepeatedField<ETHotfix.M_Table_Detail> detail = new Google.Protobuf.Collections.RepeatedField<ETHotfix.M_Table_Detail>();
		public long ActorId
		{
			get { return this.actorId; }
			set { this.actorId = value; }
		}
		/// <summary>
		/// The setter accepts any list, but MergeFrom, WriteTo and CalculateSize all dereference
		/// it, so it must not be null.
		/// </summary>
		public Google.Protobuf.Collections.RepeatedField<ETHotfix.M_Table_Detail> Detail
		{
			get { return this.detail; }
			set { this.detail = value; }
		}
		/// <summary>
		/// Replaces the contents rather than merging. Tag 10 is field 1 with wire type 2
		/// (length-delimited), and tag 752 is field 94 with wire type 0 (94 * 8 = 752). Any other
		/// tag is skipped, so fields this type does not know are dropped.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			ActorId = default(long);
			// Nested entries go back to the pool before Clear drops the list's references to them.
			for (int i = 0; i < this.detail.Count; ++i)
			{
				MessagePool.Instance.Recycle(this.detail[i]);
			}
			this.detail.Clear();
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				if (num != 10U)
				{
					if (num != 752U)
					{
						input.SkipLastField();
						continue;
					}
					ActorId = input.ReadInt64();
					continue;
				}
				// Each tag-10 occurrence adds one entry, parsed through M_Table_Detail.Parser,
				// which in turn fetches the entry from the pool.
				this.detail.AddEntriesFrom(input, _repeated_detail_codec);
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// The list is written before ActorId; the order of fields does not matter to a
			// protobuf reader.
			this.detail.WriteTo(output, _repeated_detail_codec);
			if (ActorId != 0L)
			{
				// The bytes 240, 5 are the varint encoding of tag 752: 240 - 128 = 112, plus 5 *
				// 128 = 752.
				output.WriteRawTag(240, 5);
				output.WriteInt64(ActorId);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			if (ActorId != 0L)
			{
				// Two bytes for the tag plus the varint value. For example, ActorId 300 needs a
				// 2-byte varint, giving 4; any negative value takes 10 bytes, giving 12.
				num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			num += this.detail.CalculateSize(_repeated_detail_codec);
			return num;
		}
		/// <summary>
		/// Parsed instances come from the pool, which is why each MergeFrom must clear every field
		/// itself.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<ETHotfix.G2C_Table_Detail> _parser = new Google.Protobuf.MessageParser<ETHotfix.G2C_Table_Detail>(() => (ETHotfix.G2C_Table_Detail) MessagePool.Instance.Fetch(typeof(ETHotfix.G2C_Table_Detail)));
		public static Google.Protobuf.MessageParser<ETHotfix.G2C_Table_Detail> Parser
		{
			get { return _parser; }
		}
		/// <summary>
		/// Field 1 as a length-delimited message; this matches tag 10 in MergeFrom. Creating the
		/// codec reads M_Table_Detail.Parser, which triggers that class's static initialisation.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<ETHotfix.M_Table_Detail> _repeated_detail_codec = Google.Protobuf.FieldCodec.ForMessage(10, ETHotfix.M_Table_Detail.Parser);
	}
	/// <summary>
	/// One entry of a table list: Id at field 1, a list of M_Table_Role at field 2 and Name at
	/// field 3.
	/// </summary>
	[ETModel.MessageAttribute(10101)]
	public class M_Table_Detail: Google.Protobuf.IMessage, IMessage
	{
		private long id;
		private Google.Protobuf.Collections.RepeatedField<ETHotfix.M_Table_Role> roles = new Google.Protobuf.Collections.RepeatedField<ETHotfix.M_Table_Role>();
		private string name = "";
		public long Id
		{
			get { return this.id; }
			set { this.id = value; }
		}
		public Google.Protobuf.Collections.RepeatedField<ETHotfix.M_Table_Role> Roles
		{
			get { return this.roles; }
			set { this.roles = value; }
		}
		public string Name
		{
			get { return this.name; }
			set { this.name = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		/// <summary>
		/// Tag 8 is field 1 as a varint, and tags 18 and 26 are fields 2 and 3 as length-delimited.
		/// Fields are reset first, so values missing from the input end up as 0, an empty list and
		/// "".
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			id = default(long);
			for (int i = 0; i < this.roles.Count; ++i)
			{
				MessagePool.Instance.Recycle(this.roles[i]);
			}
			this.roles.Clear();
			name = "";
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
				case 8:
					Id = input.ReadInt64();
					break;
				case 18:
					this.roles.AddEntriesFrom(input, _repeated_roles_codec);
					break;
				case 26:
					// This goes through the setter, so it is subject to the non-null check, which
					// a string read from the stream passes.
					Name = input.ReadString();
					break;
				default:
					input.SkipLastField();
					break;
				}
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (Id != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Id);
			}
			this.roles.WriteTo(output, _repeated_roles_codec);
			// An empty Name is not written, and reading it back yields "", the same as the
			// default, so the round trip keeps its value.
			if (Name.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(Name);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			if (Id != 0L)
			{
				// Field numbers 1 to 15 fit in a one-byte tag. Id 1 costs 2 bytes; a negative Id
				// costs 1 + 10 = 11.
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Id);
			}
			num += this.roles.CalculateSize(_repeated_roles_codec);
			if (Name.Length != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Name);
			}
			return num;
		}
		private static readonly Google.Protobuf.MessageParser<ETHotfix.M_Table_Detail> _parser = new Google.Protobuf.MessageParser<ETHotfix.M_Table_Detail>(() => (ETHotfix.M_Table_Detail) MessagePool.Instance.Fetch(typeof(ETHotfix.M_Table_Detail)));
		public static Google.Protobuf.MessageParser<ETHotfix.M_Table_Detail> Parser
		{
			get { return _parser; }
		}
		private static readonly Google.Protobuf.FieldCodec<ETHotfix.M_Table_Role> _repeated_roles_codec = Google.Protobuf.FieldCodec.ForMessage(18, ETHotfix.M_Table_Role.Parser);
	}
	/// <summary>
	/// A request holding RpcId at field 90 and a list of long Ids at field 1.
	/// </summary>
	[ETModel.MessageAttribute(10102)]
	public class MH2MP_Table_Detail: Google.Protobuf.IMessage, IRequest
	{
		private int rpcId;
		private Google.Protobuf.Collections.RepeatedField<long> ids = new Google.Protobuf.Collections.RepeatedField<long>();
		public int RpcId
		{
			get { return this.rpcId; }
			set { this.rpcId = value; }
		}
		public Google.Protobuf.Collections.RepeatedField<long> Ids
		{
			get { return this.ids; }
			set { this.ids = value; }
		}
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			ids.Clear();
			rpcId = default(int);
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				// Both tag 8 (field 1, one varint per tag) and tag 10 (field 1, packed) are read
				// into the list, because AddEntriesFrom decodes either form.
				if (num != 8U && num != 10U)
				{
					if (num != 720U)
					{
						input.SkipLastField();
						continue;
					}
					RpcId = input.ReadInt32();
					continue;
				}
				this.ids.AddEntriesFrom(input, _repeated_ids_codec);
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// FieldCodec.ForInt64(10) writes the packed form: one tag, a length, then the varints.
			// Ids {1, 2} give tag 10, length 2, then 1 and 2, which is 4 bytes, matching
			// CalculateSize. An empty list writes nothing.
			this.ids.WriteTo(output, _repeated_ids_codec);
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			if (RpcId != 0)
			{
				num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			num += this.ids.CalculateSize(_repeated_ids_codec);
			return num;
		}
		private static readonly Google.Protobuf.MessageParser<ETHotfix.MH2MP_Table_Detail> _parser = new Google.Protobuf.MessageParser<ETHotfix.MH2MP_Table_Detail>(() => (ETHotfix.MH2MP_Table_Detail) MessagePool.Instance.Fetch(typeof(ETHotfix.MH2MP_Table_Detail)));
		public static Google.Protobuf.MessageParser<ETHotfix.MH2MP_Table_Detail> Parser
		{
			get { return _parser; }
		}
		/// <summary>
		/// Tag 10 marks field 1 as packed; MergeFrom still accepts the unpacked tag 8.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<long> _repeated_ids_codec = Google.Protobuf.FieldCodec.ForInt64(10);
	}
	/// <summary>
	/// A response holding RpcId (90), Error (91), Message (92) and a list of M_Table_Detail at
	/// field 2, tag 18.
	/// </summary>
	[ETModel.MessageAttribute(10103)]
	public class MP2MH_Table_Detail: Google.Protobuf.IMessage, IResponse
	{
		private int rpcId;
		private int error;
		private string message = "";
		private Google.Protobuf.Collections.RepeatedField<ETHotfix.M_Table_Detail> detail = new Google.Protobuf.Collections.RepeatedField<ETHotfix.M_Table_Detail>();
		public int RpcId
		{
			get { return this.rpcId; }
			set { this.rpcId = value; }
		}
		public int Error
		{
			get { return this.error; }
			set { this.error = value; }
		}
		public string Message
		{
			get { return this.message; }
			set { this.message = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public Google.Protobuf.Collections.RepeatedField<ETHotfix.M_Table_Detail> Detail
		{
			get { return this.detail; }
			set { this.detail = value; }
		}
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Pooled entries are recycled before the reset, as in G2C_Table_Detail, so they are
			// not lost when the list is cleared.
			for (int i = 0; i < this.detail.Count; ++i)
			{
				MessagePool.Instance.Recycle(this.detail[i]);
			}
			this.detail.Clear();
			rpcId = default(int);
			error = default(int);
			message = "";
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				// Tag 18 is the detail list, 720 is RpcId, 728 is Error and 738 is Message (92 * 8
				// + 2, length-delimited). Everything else is skipped.
				if (num != 18U)
				{
					if (num != 720U)
					{
						if (num != 728U)
						{
							if (num != 738U)
							{
								input.SkipLastField();
								continue;
							}
							Message = input.ReadString();
							continue;
						}
						Error = input.ReadInt32();
						continue;
					}
					RpcId = input.ReadInt32();
					continue;
				}
				this.detail.AddEntriesFrom(input, _repeated_detail_codec);
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			this.detail.WriteTo(output, _repeated_detail_codec);
			if (RpcId != 0)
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
				// 226, 5 encodes tag 738: 226 - 128 = 98, plus 640 = 738.
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			if (RpcId != 0)
			{
				num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				// ComputeStringSize counts the length prefix plus the UTF-8 bytes. For example,
				// Message "abc" costs 2 + 1 + 3 = 6.
				num += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			num += this.detail.CalculateSize(_repeated_detail_codec);
			return num;
		}
		private static readonly Google.Protobuf.MessageParser<ETHotfix.MP2MH_Table_Detail> _parser = new Google.Protobuf.MessageParser<ETHotfix.MP2MH_Table_Detail>(() => (ETHotfix.MP2MH_Table_Detail) MessagePool.Instance.Fetch(typeof(ETHotfix.MP2MH_Table_Detail)));
		public static Google.Protobuf.MessageParser<ETHotfix.MP2MH_Table_Detail> Parser
		{
			get { return _parser; }
		}
		private static readonly Google.Protobuf.FieldCodec<ETHotfix.M_Table_Detail> _repeated_detail_codec = Google.Protobuf.FieldCodec.ForMessage(18, ETHotfix.M_Table_Detail.Parser);
	}
	/// <summary>
	/// An actor request holding three strings at fields 2, 3 and 4 (StrPhone, Mima, Yanzhengma),
	/// plus RpcId at 90 and ActorId at 91.
	/// </summary>
	[ETModel.MessageAttribute(10104)]
	public class C2G_Binding_Phone: Google.Protobuf.IMessage, IActorRequest
	{
		private int rpcId;
		private long actorId;
		private string strPhone = "";
		private string mima = "";
		private string yanzhengma = "";
		public int RpcId
		{
			get { return this.rpcId; }
			set { this.rpcId = value; }
		}
		public long ActorId
		{
			get { return this.actorId; }
			set { this.actorId = value; }
		}
		public string StrPhone
		{
			get { return this.strPhone; }
			set { this.strPhone = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public string Mima
		{
			get { return this.mima; }
			set { this.mima = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public string Yanzhengma
		{
			get { return this.yanzhengma; }
			set { this.yanzhengma = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			strPhone = "";
			mima = "";
			yanzhengma = "";
			rpcId = default(int);
			actorId = default(long);
			uint num;
			// Tags 18, 26 and 34 are the strings at fields 2 to 4. Tag 720 is RpcId, and 728 is
			// ActorId, read as int64 at field 91.
			while ((num = input.ReadTag()) != 0U)
			{
				if (num != 18U)
				{
					if (num != 26U)
					{
						if (num != 34U)
						{
							if (num != 720U)
							{
								if (num != 728U)
								{
									input.SkipLastField();
									continue;
								}
								ActorId = input.ReadInt64();
								continue;
							}
							RpcId = input.ReadInt32();
							continue;
						}
						Yanzhengma = input.ReadString();
						continue;
					}
					Mima = input.ReadString();
					continue;
				}
				StrPhone = input.ReadString();
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Empty strings are left out, so an empty value and a missing value look the same to
			// the receiver.
			if (StrPhone.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(StrPhone);
			}
			if (Mima.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(Mima);
			}
			if (Yanzhengma.Length != 0)
			{
				output.WriteRawTag(34);
				output.WriteString(Yanzhengma);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			if (RpcId != 0)
			{
				num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (StrPhone.Length != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(StrPhone);
			}
			if (Mima.Length != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Mima);
			}
			if (Yanzhengma.Length != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Yanzhengma);
			}
			return num;
		}
		private static readonly Google.Protobuf.MessageParser<ETHotfix.C2G_Binding_Phone> _parser = new Google.Protobuf.MessageParser<ETHotfix.C2G_Binding_Phone>(() => (ETHotfix.C2G_Binding_Phone) MessagePool.Instance.Fetch(typeof(ETHotfix.C2G_Binding_Phone)));
		public static Google.Protobuf.MessageParser<ETHotfix.C2G_Binding_Phone> Parser
		{
			get { return _parser; }
		}
	}
	/// <summary>
	/// An actor response: IsBinding (1) and IsCharge (2) as bools, PhoneNum (3), an optional
	/// M_Rewardss at field 4, and RpcId, Error and Message at 90 to 92.
	/// </summary>
	[ETModel.MessageAttribute(10105)]
	public class G2C_Binding_Phone: Google.Protobuf.IMessage, IActorResponse
	{
		private int rpcId;
		private int error;
		private string message = "";
		private bool isBinding;
		private bool isCharge;
		private string phoneNum = "";
		private ETHotfix.M_Rewardss rewards;
		public int RpcId
		{
			get { return this.rpcId; }
			set { this.rpcId = value; }
		}
		public int Error
		{
			get { return this.error; }
			set { this.error = value; }
		}
		public string Message
		{
			get { return this.message; }
			set { this.message = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public bool IsBinding
		{
			get { return this.isBinding; }
			set { this.isBinding = value; }
		}
		public bool IsCharge
		{
			get { return this.isCharge; }
			set { this.isCharge = value; }
		}
		public string PhoneNum
		{
			get { return this.phoneNum; }
			set { this.phoneNum = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public ETHotfix.M_Rewardss Rewards
		{
			get { return this.rewards; }
			set { this.rewards = value; }
		}
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			isBinding = false;
			isCharge = false;
			phoneNum = "";
			// A previous Rewards object goes back to the pool and the field is set to null, so "no
			// rewards" is the state unless tag 34 appears.
			if (rewards != null)
			{
				MessagePool.Instance.Recycle(rewards);
				rewards = null;
			}
			rpcId = default(int);
			error = default(int);
			message = "";
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				// Tags are split by range. Up to 26 covers the bools and PhoneNum. From 27 to 720
				// covers tag 34 and RpcId. Above 720 covers Error and Message.
				if (num <= 26U)
				{
					if (num != 8U)
					{
						if (num != 16U)
						{
							if (num != 26U)
							{
								input.SkipLastField();
								continue;
							}
							PhoneNum = input.ReadString();
							continue;
						}
						IsCharge = input.ReadBool();
						continue;
					}
					IsBinding = input.ReadBool();
					continue;
				}
				if (num <= 720U)
				{
					// Tag 34 (field 4, length-delimited) matches neither skip nor RpcId, so it
					// leaves this if without a continue and reaches the rewards read at the end of
					// the loop body.
					if (num != 34U)
					{
						if (num != 720U)
						{
							input.SkipLastField();
							continue;
						}
						RpcId = input.ReadInt32();
						continue;
					}
				}
				else
				{
					if (num != 728U)
					{
						if (num != 738U)
						{
							input.SkipLastField();
							continue;
						}
						Message = input.ReadString();
						continue;
					}
					Error = input.ReadInt32();
					continue;
				}
				// The nested object is built with new, not fetched from the pool. ReadMessage
				// reads the length prefix and merges that many bytes into it, so a second tag 34
				// is read into the same object.
				if (rewards == null) rewards = new ETHotfix.M_Rewardss();
				input.ReadMessage(rewards);
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (IsBinding != false)
			{
				output.WriteRawTag(8);
				output.WriteBool(IsBinding);
			}
			if (IsCharge != false)
			{
				output.WriteRawTag(16);
				output.WriteBool(IsCharge);
			}
			if (PhoneNum.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(PhoneNum);
			}
			// A null rewards means the field is absent, so nothing is written; this matches the
			// null check in CalculateSize.
			if (rewards != null)
			{
				output.WriteRawTag(34);
				output.WriteMessage(Rewards);
			}
			if (RpcId != 0)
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
				num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				num += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			if (IsBinding != false)
			{
				// A true bool costs one tag byte plus a one-byte varint 1; false is not written at
				// all.
				num += 2;
			}
			if (IsCharge != false)
			{
				num += 2;
			}
			if (PhoneNum.Length != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(PhoneNum);
			}
			if (rewards != null)
			{
				// ComputeMessageSize already includes the nested message's length prefix, so only
				// the one-byte tag 34 is added.
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Rewards);
			}
			return num;
		}
		private static readonly Google.Protobuf.MessageParser<ETHotfix.G2C_Binding_Phone> _parser = new Google.Protobuf.MessageParser<ETHotfix.G2C_Binding_Phone>(() => (ETHotfix.G2C_Binding_Phone) MessagePool.Instance.Fetch(typeof(ETHotfix.G2C_Binding_Phone)));
		public static Google.Protobuf.MessageParser<ETHotfix.G2C_Binding_Phone> Parser
		{
			get { return _parser; }
		}
	}
	/// <summary>
	/// A request holding Id (field 1, int64), StrPhone (2), StrPass (3) and RpcId (90).
	/// </summary>
	[ETModel.MessageAttribute(10106)]
	public class G2R_Binding_Phone: Google.Protobuf.IMessage, IRequest
	{
		private int rpcId;
		private long id;
		private string strPhone = "";
		private string strPass = "";
		public int RpcId
		{
			get { return this.rpcId; }
			set { this.rpcId = value; }
		}
		public long Id
		{
			get { return this.id; }
			set { this.id = value; }
		}
		public string StrPhone
		{
			get { return this.strPhone; }
			set { this.strPhone = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public string StrPass
		{
			get { return this.strPass; }
			set { this.strPass = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			id = default(long);
			strPhone = "";
			strPass = "";
			rpcId = default(int);
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				// Tag 8 is Id, tags 18 and 26 are the two strings, and 720 is RpcId; all other
				// tags are skipped.
				if (num != 8U)
				{
					if (num != 18U)
					{
						if (num != 26U)
						{
							if (num != 720U)
							{
								input.SkipLastField();
								continue;
							}
							RpcId = input.ReadInt32();
							continue;
						}
						StrPass = input.ReadString();
						continue;
					}
					StrPhone = input.ReadString();
					continue;
				}
				// Reached only for tag 8, since every other branch ends in a continue.
				Id = input.ReadInt64();
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (Id != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Id);
			}
			if (StrPhone.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(StrPhone);
			}
			if (StrPass.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(StrPass);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			if (RpcId != 0)
			{
				num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Id != 0L)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Id);
			}
			if (StrPhone.Length != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(StrPhone);
			}
			if (StrPass.Length != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(StrPass);
			}
			return num;
		}
		private static readonly Google.Protobuf.MessageParser<ETHotfix.G2R_Binding_Phone> _parser = new Google.Protobuf.MessageParser<ETHotfix.G2R_Binding_Phone>(() => (ETHotfix.G2R_Binding_Phone) MessagePool.Instance.Fetch(typeof(ETHotfix.G2R_Binding_Phone)));
		public static Google.Protobuf.MessageParser<ETHotfix.G2R_Binding_Phone> Parser
		{
			get { return _parser; }
		}
	}
	/// <summary>
	/// A response that carries only RpcId, Error and Message.
	/// </summary>
	[ETModel.MessageAttribute(10107)]
	public class R2G_Binding_Phone: Google.Protobuf.IMessage, IResponse
	{
		private int rpcId;
		private int error;
		private string message = "";
		public int RpcId
		{
			get { return this.rpcId; }
			set { this.rpcId = value; }
		}
		public int Error
		{
			get { return this.error; }
			set { this.error = value; }
		}
		public string Message
		{
			get { return this.message; }
			set { this.message = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			rpcId = default(int);
			error = default(int);
			message = "";
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				if (num != 720U)
				{
					if (num != 728U)
					{
						if (num != 738U)
						{
							input.SkipLastField();
							continue;
						}
						Message = input.ReadString();
						continue;
					}
					Error = input.ReadInt32();
					continue;
				}
				// Reached only for tag 720.
				RpcId = input.ReadInt32();
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// RpcId 5 gives bytes 208, 5, 5: three bytes, matching 2 + ComputeInt32Size(5) = 3.
			if (RpcId != 0)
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
				num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				num += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			return num;
		}
		private static readonly Google.Protobuf.MessageParser<ETHotfix.R2G_Binding_Phone> _parser = new Google.Protobuf.MessageParser<ETHotfix.R2G_Binding_Phone>(() => (ETHotfix.R2G_Binding_Phone) MessagePool.Instance.Fetch(typeof(ETHotfix.R2G_Binding_Phone)));
		public static Google.Protobuf.MessageParser<ETHotfix.R2G_Binding_Phone> Parser
		{
			get { return _parser; }
		}
	}
	/// <summary>
	/// An actor request holding Type (field 1, int64), Value (field 2, string), Value2 (field 3,
	/// int32), RpcId (90) and ActorId (91).
	/// </summary>
	[ETModel.MessageAttribute(10108)]
	public class C2G_Modify_Info: Google.Protobuf.IMessage, IActorRequest
	{
		private int rpcId;
		private long actorId;
		private long type;
		private string value = "";
		private int value2;
		public int RpcId
		{
			get { return this.rpcId; }
			set { this.rpcId = value; }
		}
		public long ActorId
		{
			get { return this.actorId; }
			set { this.actorId = value; }
		}
		public long Type
		{
			get { return this.type; }
			set { this.type = value; }
		}
		public string Value
		{
			get { return this.value; }
			// Inside this setter, value is the setter's parameter, so the field has to be reached
			// as this.value. In MergeFrom, which has no parameter by that name, value refers to
			// the field.
			set { this.value = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public int Value2
		{
			get { return this.value2; }
			set { this.value2 = value; }
		}
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			type = default(long);
			value = "";
			value2 = default(int);
			rpcId = default(int);
			actorId = default(long);
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				// Tags 8, 18 and 24 are fields 1 to 3, where 24 is field 3 as a varint. 720 is
				// RpcId and 728 is ActorId.
				if (num != 8U)
				{
					if (num != 18U)
					{
						if (num != 24U)
						{
							if (num != 720U)
							{
								if (num != 728U)
								{
									input.SkipLastField();
									continue;
								}
								ActorId = input.ReadInt64();
								continue;
							}
							RpcId = input.ReadInt32();
							continue;
						}
						// ReadInt32 decodes a plain varint, so a negative Value2 arrives as a
						// 10-byte encoding and is cut back to 32 bits.
						Value2 = input.ReadInt32();
						continue;
					}
					Value = input.ReadString();
					continue;
				}
				Type = input.ReadInt64();
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (Type != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Type);
			}
			if (Value.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(Value);
			}
			if (Value2 != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Value2);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			if (RpcId != 0)
			{
				num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Type != 0L)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Type);
			}
			if (Value.Length != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Value);
			}
			if (Value2 != 0)
			{
				// A negative Value2 costs 1 + 10 = 11 bytes, since int32 varints are sign-extended
				// to 64 bits.
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Value2);
			}
			return num;
		}
		private static readonly Google.Protobuf.MessageParser<ETHotfix.C2G_Modify_Info> _parser = new Google.Protobuf.MessageParser<ETHotfix.C2G_Modify_Info>(() => (ETHotfix.C2G_Modify_Info) MessagePool.Instance.Fetch(typeof(ETHotfix.C2G_Modify_Info)));
		public static Google.Protobuf.MessageParser<ETHotfix.C2G_Modify_Info> Parser
		{
			get { return _parser; }
		}
	}
}
