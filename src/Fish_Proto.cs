/*
 * Hand-written Google.Protobuf message classes, nine of them. Each carries RpcId and ActorId plus
 * a few payload fields, and converts itself to and from the protobuf wire format. Every class
 * follows one three-method pattern: CalculateSize predicts the encoded byte count, WriteTo emits
 * each non-default field as a tag followed by its value, and MergeFrom resets the fields, then
 * reads tags until the stream reports 0 and dispatches on the full tag value. Payload fields use
 * low field numbers, while RpcId and ActorId sit at fields 90 and 94, whose tags need two bytes. A
 * static Parser per class builds its instances through MessagePool.Instance.Fetch.
 */
using ETModel;using Google.Protobuf;namespace ETHotfix { [Message(10067)]
	public class C2M_Fish_Speed: Google.Protobuf.IMessage,IActorMapMessage { public static MessageParser<C2M_Fish_Speed> Parser{ get { return _parser; }} public int RpcId { get; set; } public long ActorId { get; set; } public long RoleId { get; set; } public bool IsOpen { get; set; } /// <summary>
		/// 序列化
		/// </summary>
		public void WriteTo(CodedOutputStream output) {
			// Default values are skipped, so a RoleId of 0 writes nothing, and the reset in
			// MergeFrom gives 0 back when the field is absent. Tag 8 is field 1 with wire type 0
			// (varint): (1 << 3) | 0 = 8.
			if (RoleId != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(RoleId);
			}
			// Tag 16 is field 2, varint. A bool goes on the wire as one value byte, and false is
			// never written.
			if (IsOpen != false) {
				output.WriteRawTag(16);
				output.WriteBool(IsOpen);
			}
			// The bytes 208, 5 are the varint encoding of tag 720, which is field 90 varint: 208 -
			// 128 = 80, plus 5 × 128 = 640, gives 720. This two-byte tag is why CalculateSize adds
			// 2 rather than 1 for RpcId.
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			// The bytes 240, 5 encode 752 the same way (112 + 640), which is field 94 varint.
			if (ActorId != 0L) { output.WriteRawTag(240, 5); output.WriteInt64(ActorId); }
		}

		/// <summary>
		/// 大小
		/// </summary>
		public int CalculateSize() {
			// The total must match what WriteTo emits byte for byte, because a differing size
			// would misframe the message. A field added to one of the two methods has to be added
			// to the other. The order of the additions does not matter.
			var size = 0;
			// Example: RpcId = 5 costs 2 tag bytes plus 1 value byte, so 3. A negative int32 is
			// sign-extended to a 10-byte varint, so RpcId = -1 costs 12.
			if (RpcId != 0) { size += 2 + CodedOutputStream.ComputeInt32Size(RpcId); }
			if (ActorId != 0L) { size += 2 + CodedOutputStream.ComputeInt64Size(ActorId); }
			if (RoleId != 0L) {
				// One tag byte plus the varint length of the value: RoleId = 1 gives 2, and RoleId
				// = 300 gives 1 + 2 = 3.
				size += 1 + CodedOutputStream.ComputeInt64Size(RoleId);
			}
			if (IsOpen != false) {
				// One tag byte plus one value byte; only true reaches this line.
				size += 1 + 1;
			}
			return size;
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		public void MergeFrom(CodedInputStream input) {
			// Fields are reset first so that any field missing from the input ends at its default
			// instead of keeping an earlier value. This matters if the parser's factory hands back
			// an instance that was used before.
			this.RoleId = default(long);
			this.IsOpen = default(bool);
			uint tag;
			int field;
						// ReadTag returns 0 at the end of input, which ends the loop. A nonzero
						// tag whose field number (tag >> 3) is 0 is not a valid field, so it is
						// skipped rather than dispatched. Cases match the whole tag, wire type
						// included, so a known field number arriving with another wire type falls
						// to default.
						this.RpcId = 0; this.ActorId = 0L; while ((tag = input.ReadTag()) != 0) { if ((field = (int)(tag>>3)) == 0) { input.SkipLastField(); continue; } switch(tag) {
					case 8: {
						RoleId = input.ReadInt64();
						break;
					}
					case 16: {
						IsOpen = input.ReadBool();
						break;
					}
					// RpcId and ActorId use continue while the payload cases use break. Since
					// nothing follows the switch inside the loop, both go on to read the next tag.
					// Any unknown tag is skipped with SkipLastField, so input carrying extra
					// fields still parses.
					case 720: { this.RpcId = input.ReadInt32(); continue; } case 752: { this.ActorId = input.ReadInt64(); continue; } default: { input.SkipLastField(); break; }}}}
			/// <summary>
			/// Each parse takes its instance from MessagePool.Instance.Fetch and casts it to this
			/// class, so the pool must return an object of the requested type or the cast throws.
			/// </summary>
			private static readonly MessageParser<C2M_Fish_Speed> _parser = new MessageParser<C2M_Fish_Speed>(() => (C2M_Fish_Speed)MessagePool.Instance.Fetch(typeof(C2M_Fish_Speed)));
	}[Message(10068)]
	public class M2C_Fish_Speed: Google.Protobuf.IMessage,IActorMessage { public static MessageParser<M2C_Fish_Speed> Parser{ get { return _parser; }} public int RpcId { get; set; } public long ActorId { get; set; } public long RoleId { get; set; } public bool IsOpen { get; set; } /// <summary>
		/// 序列化
		/// </summary>
		public void WriteTo(CodedOutputStream output) {
			// Same layout as C2M_Fish_Speed: RoleId is field 1 and IsOpen is field 2. Bytes
			// written by either class therefore decode with the other's parser.
			if (RoleId != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(RoleId);
			}
			if (IsOpen != false) {
				output.WriteRawTag(16);
				output.WriteBool(IsOpen);
			}
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (ActorId != 0L) { output.WriteRawTag(240, 5); output.WriteInt64(ActorId); }
		}

		/// <summary>
		/// 大小
		/// </summary>
		public int CalculateSize() {
			var size = 0;
			if (RpcId != 0) { size += 2 + CodedOutputStream.ComputeInt32Size(RpcId); }
			if (ActorId != 0L) { size += 2 + CodedOutputStream.ComputeInt64Size(ActorId); }
			if (RoleId != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(RoleId);
			}
			if (IsOpen != false) {
				size += 1 + 1;
			}
			return size;
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		public void MergeFrom(CodedInputStream input) {
			// Reset before reading, as in every MergeFrom here, so omitted fields read as 0 and
			// false.
			this.RoleId = default(long);
			this.IsOpen = default(bool);
			uint tag;
			int field;
						this.RpcId = 0; this.ActorId = 0L; while ((tag = input.ReadTag()) != 0) { if ((field = (int)(tag>>3)) == 0) { input.SkipLastField(); continue; } switch(tag) {
					case 8: {
						RoleId = input.ReadInt64();
						break;
					}
					case 16: {
						IsOpen = input.ReadBool();
						break;
					}
					case 720: { this.RpcId = input.ReadInt32(); continue; } case 752: { this.ActorId = input.ReadInt64(); continue; } default: { input.SkipLastField(); break; }}}}
			private static readonly MessageParser<M2C_Fish_Speed> _parser = new MessageParser<M2C_Fish_Speed>(() => (M2C_Fish_Speed)MessagePool.Instance.Fetch(typeof(M2C_Fish_Speed)));
	}[Message(10069)]
	public class C2M_Fish_Pb: Google.Protobuf.IMessage,IActorMapMessage { public static MessageParser<C2M_Fish_Pb> Parser{ get { return _parser; }} public int RpcId { get; set; } public long ActorId { get; set; } public long RoleId { get; set; } public int Nb1Pb { get; set; } /// <summary>
		/// 序列化
		/// </summary>
		public void WriteTo(CodedOutputStream output) {
			if (RoleId != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(RoleId);
			}
			// Tag 40 is field 5, varint: (5 << 3) | 0. Fields 2 to 4 are not used in this message.
			if (Nb1Pb != 0) {
				output.WriteRawTag(40);
				output.WriteInt32(Nb1Pb);
			}
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (ActorId != 0L) { output.WriteRawTag(240, 5); output.WriteInt64(ActorId); }
		}

		/// <summary>
		/// 大小
		/// </summary>
		public int CalculateSize() {
			var size = 0;
			if (RpcId != 0) { size += 2 + CodedOutputStream.ComputeInt32Size(RpcId); }
			if (ActorId != 0L) { size += 2 + CodedOutputStream.ComputeInt64Size(ActorId); }
			if (RoleId != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(RoleId);
			}
			if (Nb1Pb != 0) {
				// Example: Nb1Pb = 300 encodes as a 2-byte varint, so this adds 1 + 2 = 3. Nb1Pb =
				// 0 adds nothing and is not written.
				size += 1 + CodedOutputStream.ComputeInt32Size(Nb1Pb);
			}
			return size;
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		public void MergeFrom(CodedInputStream input) {
			this.RoleId = default(long);
			this.Nb1Pb = default(int);
			uint tag;
			int field;
						this.RpcId = 0; this.ActorId = 0L; while ((tag = input.ReadTag()) != 0) { if ((field = (int)(tag>>3)) == 0) { input.SkipLastField(); continue; } switch(tag) {
					case 8: {
						RoleId = input.ReadInt64();
						break;
					}
					// Matches the tag WriteTo emits for Nb1Pb. An Nb1Pb of 0 never appears in the
					// input, so the reset above supplies it.
					case 40: {
						Nb1Pb = input.ReadInt32();
						break;
					}
					case 720: { this.RpcId = input.ReadInt32(); continue; } case 752: { this.ActorId = input.ReadInt64(); continue; } default: { input.SkipLastField(); break; }}}}
			private static readonly MessageParser<C2M_Fish_Pb> _parser = new MessageParser<C2M_Fish_Pb>(() => (C2M_Fish_Pb)MessagePool.Instance.Fetch(typeof(C2M_Fish_Pb)));
	}[Message(10070)]
	public class M2C_Fish_Pb: Google.Protobuf.IMessage,IActorMessage { public static MessageParser<M2C_Fish_Pb> Parser{ get { return _parser; }} public int RpcId { get; set; } public long ActorId { get; set; } public long RoleId { get; set; } public int Nb1Pb { get; set; } /// <summary>
		/// 序列化
		/// </summary>
		public void WriteTo(CodedOutputStream output) {
			if (RoleId != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(RoleId);
			}
			// Same field numbers and tags as C2M_Fish_Pb, so the two classes share one wire
			// layout.
			if (Nb1Pb != 0) {
				output.WriteRawTag(40);
				output.WriteInt32(Nb1Pb);
			}
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (ActorId != 0L) { output.WriteRawTag(240, 5); output.WriteInt64(ActorId); }
		}

		/// <summary>
		/// 大小
		/// </summary>
		public int CalculateSize() {
			var size = 0;
			if (RpcId != 0) { size += 2 + CodedOutputStream.ComputeInt32Size(RpcId); }
			if (ActorId != 0L) { size += 2 + CodedOutputStream.ComputeInt64Size(ActorId); }
			if (RoleId != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(RoleId);
			}
			if (Nb1Pb != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Nb1Pb);
			}
			return size;
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		public void MergeFrom(CodedInputStream input) {
			this.RoleId = default(long);
			this.Nb1Pb = default(int);
			uint tag;
			int field;
						this.RpcId = 0; this.ActorId = 0L; while ((tag = input.ReadTag()) != 0) { if ((field = (int)(tag>>3)) == 0) { input.SkipLastField(); continue; } switch(tag) {
					case 8: {
						RoleId = input.ReadInt64();
						break;
					}
					case 40: {
						Nb1Pb = input.ReadInt32();
						break;
					}
					case 720: { this.RpcId = input.ReadInt32(); continue; } case 752: { this.ActorId = input.ReadInt64(); continue; } default: { input.SkipLastField(); break; }}}}
			private static readonly MessageParser<M2C_Fish_Pb> _parser = new MessageParser<M2C_Fish_Pb>(() => (M2C_Fish_Pb)MessagePool.Instance.Fetch(typeof(M2C_Fish_Pb)));
	}[Message(10071)]
	public class C2M_Fish_AutoFire: Google.Protobuf.IMessage,IActorMapMessage { public static MessageParser<C2M_Fish_AutoFire> Parser{ get { return _parser; }} public int RpcId { get; set; } public long ActorId { get; set; } public long RoleId { get; set; } public bool BAutoFire { get; set; } /// <summary>
		/// 序列化
		/// </summary>
		public void WriteTo(CodedOutputStream output) {
			if (RoleId != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(RoleId);
			}
			// Tag 48 is field 6, varint. Only true is written, as one byte after the tag.
			if (BAutoFire != false) {
				output.WriteRawTag(48);
				output.WriteBool(BAutoFire);
			}
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (ActorId != 0L) { output.WriteRawTag(240, 5); output.WriteInt64(ActorId); }
		}

		/// <summary>
		/// 大小
		/// </summary>
		public int CalculateSize() {
			var size = 0;
			if (RpcId != 0) { size += 2 + CodedOutputStream.ComputeInt32Size(RpcId); }
			if (ActorId != 0L) { size += 2 + CodedOutputStream.ComputeInt64Size(ActorId); }
			if (RoleId != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(RoleId);
			}
			if (BAutoFire != false) {
				size += 1 + 1;
			}
			return size;
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		public void MergeFrom(CodedInputStream input) {
			this.RoleId = default(long);
			this.BAutoFire = default(bool);
			uint tag;
			int field;
						this.RpcId = 0; this.ActorId = 0L; while ((tag = input.ReadTag()) != 0) { if ((field = (int)(tag>>3)) == 0) { input.SkipLastField(); continue; } switch(tag) {
					case 8: {
						RoleId = input.ReadInt64();
						break;
					}
					case 48: {
						// Protobuf's ReadBool treats any nonzero varint as true, so input written
						// by another encoder with a value other than 1 still reads as true.
						BAutoFire = input.ReadBool();
						break;
					}
					case 720: { this.RpcId = input.ReadInt32(); continue; } case 752: { this.ActorId = input.ReadInt64(); continue; } default: { input.SkipLastField(); break; }}}}
			private static readonly MessageParser<C2M_Fish_AutoFire> _parser = new MessageParser<C2M_Fish_AutoFire>(() => (C2M_Fish_AutoFire)MessagePool.Instance.Fetch(typeof(C2M_Fish_AutoFire)));
	}[Message(10072)]
	public class M2C_Fish_AutoFire: Google.Protobuf.IMessage,IActorMessage { public static MessageParser<M2C_Fish_AutoFire> Parser{ get { return _parser; }} public int RpcId { get; set; } public long ActorId { get; set; } public long RoleId { get; set; } public bool BAutoFire { get; set; } /// <summary>
		/// 序列化
		/// </summary>
		public void WriteTo(CodedOutputStream output) {
			if (RoleId != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(RoleId);
			}
			// Mirrors C2M_Fish_AutoFire field for field, with tag 48 for BAutoFire.
			if (BAutoFire != false) {
				output.WriteRawTag(48);
				output.WriteBool(BAutoFire);
			}
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (ActorId != 0L) { output.WriteRawTag(240, 5); output.WriteInt64(ActorId); }
		}

		/// <summary>
		/// 大小
		/// </summary>
		public int CalculateSize() {
			var size = 0;
			if (RpcId != 0) { size += 2 + CodedOutputStream.ComputeInt32Size(RpcId); }
			if (ActorId != 0L) { size += 2 + CodedOutputStream.ComputeInt64Size(ActorId); }
			if (RoleId != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(RoleId);
			}
			if (BAutoFire != false) {
				size += 1 + 1;
			}
			return size;
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		public void MergeFrom(CodedInputStream input) {
			this.RoleId = default(long);
			this.BAutoFire = default(bool);
			uint tag;
			int field;
						this.RpcId = 0; this.ActorId = 0L; while ((tag = input.ReadTag()) != 0) { if ((field = (int)(tag>>3)) == 0) { input.SkipLastField(); continue; } switch(tag) {
					case 8: {
						RoleId = input.ReadInt64();
						break;
					}
					case 48: {
						BAutoFire = input.ReadBool();
						break;
					}
					case 720: { this.RpcId = input.ReadInt32(); continue; } case 752: { this.ActorId = input.ReadInt64(); continue; } default: { input.SkipLastField(); break; }}}}
			private static readonly MessageParser<M2C_Fish_AutoFire> _parser = new MessageParser<M2C_Fish_AutoFire>(() => (M2C_Fish_AutoFire)MessagePool.Instance.Fetch(typeof(M2C_Fish_AutoFire)));
	}[Message(10073)]
	public class C2M_Little_Step: Google.Protobuf.IMessage,IActorMapMessage { public static MessageParser<C2M_Little_Step> Parser{ get { return _parser; }} public int RpcId { get; set; } public long ActorId { get; set; } public long RoleId { get; set; } public long LittleId { get; set; } public int Step { get; set; } public int Index { get; set; } /// <summary>
		/// 序列化
		/// </summary>
		public void WriteTo(CodedOutputStream output) {
			if (RoleId != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(RoleId);
			}
			// Tags 16, 24 and 32 are fields 2, 3 and 4, all varint. LittleId is an int64, so a
			// negative value costs 10 bytes like any negative varint.
			if (LittleId != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(LittleId);
			}
			if (Step != 0) {
				output.WriteRawTag(24);
				output.WriteInt32(Step);
			}
			if (Index != 0) {
				output.WriteRawTag(32);
				output.WriteInt32(Index);
			}
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (ActorId != 0L) { output.WriteRawTag(240, 5); output.WriteInt64(ActorId); }
		}

		/// <summary>
		/// 大小
		/// </summary>
		public int CalculateSize() {
			// Example: RoleId = 1, LittleId = 2, Step = 3, Index = 0 and no RpcId or ActorId gives
			// 2 + 2 + 2 = 6 bytes, with Index left out entirely.
			var size = 0;
			if (RpcId != 0) { size += 2 + CodedOutputStream.ComputeInt32Size(RpcId); }
			if (ActorId != 0L) { size += 2 + CodedOutputStream.ComputeInt64Size(ActorId); }
			if (RoleId != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(RoleId);
			}
			if (LittleId != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(LittleId);
			}
			if (Step != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Step);
			}
			if (Index != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Index);
			}
			return size;
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		public void MergeFrom(CodedInputStream input) {
			// All four payload fields are reset, so a message carrying only Step leaves RoleId,
			// LittleId and Index at 0.
			this.RoleId = default(long);
			this.LittleId = default(long);
			this.Step = default(int);
			this.Index = default(int);
			uint tag;
			int field;
						this.RpcId = 0; this.ActorId = 0L; while ((tag = input.ReadTag()) != 0) { if ((field = (int)(tag>>3)) == 0) { input.SkipLastField(); continue; } switch(tag) {
					case 8: {
						RoleId = input.ReadInt64();
						break;
					}
					case 16: {
						LittleId = input.ReadInt64();
						break;
					}
					case 24: {
						Step = input.ReadInt32();
						break;
					}
					case 32: {
						Index = input.ReadInt32();
						break;
					}
					case 720: { this.RpcId = input.ReadInt32(); continue; } case 752: { this.ActorId = input.ReadInt64(); continue; } default: { input.SkipLastField(); break; }}}}
			private static readonly MessageParser<C2M_Little_Step> _parser = new MessageParser<C2M_Little_Step>(() => (C2M_Little_Step)MessagePool.Instance.Fetch(typeof(C2M_Little_Step)));
	}[Message(10074)]
	public class M2C_Little_Step: Google.Protobuf.IMessage,IActorMessage { public static MessageParser<M2C_Little_Step> Parser{ get { return _parser; }} public int RpcId { get; set; } public long ActorId { get; set; } public long RoleId { get; set; } public long LittleId { get; set; } public int Step { get; set; } /// <summary>
		/// 序列化
		/// </summary>
		public void WriteTo(CodedOutputStream output) {
			// Carries fields 1 to 3 only. An Index field (tag 32) in the input reaches the default
			// case in MergeFrom and is skipped.
			if (RoleId != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(RoleId);
			}
			if (LittleId != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(LittleId);
			}
			if (Step != 0) {
				output.WriteRawTag(24);
				output.WriteInt32(Step);
			}
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (ActorId != 0L) { output.WriteRawTag(240, 5); output.WriteInt64(ActorId); }
		}

		/// <summary>
		/// 大小
		/// </summary>
		public int CalculateSize() {
			var size = 0;
			if (RpcId != 0) { size += 2 + CodedOutputStream.ComputeInt32Size(RpcId); }
			if (ActorId != 0L) { size += 2 + CodedOutputStream.ComputeInt64Size(ActorId); }
			if (RoleId != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(RoleId);
			}
			if (LittleId != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(LittleId);
			}
			if (Step != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Step);
			}
			return size;
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		public void MergeFrom(CodedInputStream input) {
			this.RoleId = default(long);
			this.LittleId = default(long);
			// Only the three fields this class declares are reset; there is no Index to clear
			// here.
			this.Step = default(int);
			uint tag;
			int field;
						this.RpcId = 0; this.ActorId = 0L; while ((tag = input.ReadTag()) != 0) { if ((field = (int)(tag>>3)) == 0) { input.SkipLastField(); continue; } switch(tag) {
					case 8: {
						RoleId = input.ReadInt64();
						break;
					}
					case 16: {
						LittleId = input.ReadInt64();
						break;
					}
					case 24: {
						Step = input.ReadInt32();
						break;
					}
					case 720: { this.RpcId = input.ReadInt32(); continue; } case 752: { this.ActorId = input.ReadInt64(); continue; } default: { input.SkipLastField(); break; }}}}
			private static readonly MessageParser<M2C_Little_Step> _parser = new MessageParser<M2C_Little_Step>(() => (M2C_Little_Step)MessagePool.Instance.Fetch(typeof(M2C_Little_Step)));
	}[Message(10075)]
	public class C2M_Room_Transmit: Google.Protobuf.IMessage,IActorMapMessage { public static MessageParser<C2M_Room_Transmit> Parser{ get { return _parser; }} public int RpcId { get; set; } public long ActorId { get; set; } private string msg_ = ""; public string Msg { get { return msg_; } set { msg_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		/// <summary>
		/// 序列化
		/// </summary>
		public void WriteTo(CodedOutputStream output) {
			// An empty Msg is not written. The setter rejects null through
			// ProtoPreconditions.CheckNotNull and the backing field starts as "", so Length never
			// meets null here.
			if (Msg.Length != 0) {
				// Tag 18 is field 2 with wire type 2, length-delimited. WriteString writes the
				// UTF-8 byte length and then the bytes.
				output.WriteRawTag(18);
				output.WriteString(Msg);
			}
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (ActorId != 0L) { output.WriteRawTag(240, 5); output.WriteInt64(ActorId); }
		}

		/// <summary>
		/// 大小
		/// </summary>
		public int CalculateSize() {
			var size = 0;
			if (RpcId != 0) { size += 2 + CodedOutputStream.ComputeInt32Size(RpcId); }
			if (ActorId != 0L) { size += 2 + CodedOutputStream.ComputeInt64Size(ActorId); }
			if (Msg.Length != 0) {
				// ComputeStringSize covers the length prefix and the UTF-8 bytes. For example, Msg
				// = "abc" gives 1 + 3 = 4, plus the tag byte, so 5.
				size += 1 + CodedOutputStream.ComputeStringSize(Msg);
			}
			return size;
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		public void MergeFrom(CodedInputStream input) {
			// Assigning "" through the setter clears any previous text; the empty string passes
			// the null check.
			this.Msg = "";
			uint tag;
			int field;
						this.RpcId = 0; this.ActorId = 0L; while ((tag = input.ReadTag()) != 0) { if ((field = (int)(tag>>3)) == 0) { input.SkipLastField(); continue; } switch(tag) {
					case 18: {
						// ReadString decodes a length-prefixed UTF-8 value. A later tag 18 in the
						// same input overwrites an earlier one.
						Msg = input.ReadString();
						break;
					}
					case 720: { this.RpcId = input.ReadInt32(); continue; } case 752: { this.ActorId = input.ReadInt64(); continue; } default: { input.SkipLastField(); break; }}}}
			private static readonly MessageParser<C2M_Room_Transmit> _parser = new MessageParser<C2M_Room_Transmit>(() => (C2M_Room_Transmit)MessagePool.Instance.Fetch(typeof(C2M_Room_Transmit)));
	 } }
