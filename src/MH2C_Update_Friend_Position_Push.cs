/*
 * Encodes and decodes one message holding a repeated list of M_Role_Base_Info (field 1, tag 10)
 * and an ActorId (field 91, tag 728). When writing it skips default values. MergeFrom recycles the
 * old list entries through MessagePool and resets ActorId before reading, so pooled instances
 * start empty.
 */
namespace ETHotfix
{
	[ETModel.MessageAttribute((ushort) (10300))]
	public class MH2C_Update_Friend_Position_Push : Google.Protobuf.IMessage, IActorMessage
	{
		private long actorId_;
		public static Google.Protobuf.MessageParser<MH2C_Update_Friend_Position_Push> Parser
		{
			get
			{
				return _parser;
			}
		}
		
		public long ActorId
		{
			get
			{
				return actorId_;
			}
			set
			{
				actorId_ = value;
			}
		}
		
		public Google.Protobuf.Collections.RepeatedField<M_Role_Base_Info> Infos
		{
			get
			{
				return infos_;
			}
			set
			{
				infos_ = value;
			}
		}
		private Google.Protobuf.Collections.RepeatedField<M_Role_Base_Info> infos_ = new Google.Protobuf.Collections.RepeatedField<M_Role_Base_Info>();

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// The list is written before ActorId. Each element is tag 10 plus its length and body,
			// and an empty list emits nothing.
			infos_.WriteTo(output, _repeated_infos_codec);
			if (ActorId != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (ActorId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			size += infos_.CalculateSize(_repeated_infos_codec);
			return size;
		}
		
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint tag;
			// Elements are recycled before Clear, so callers must not keep list entries from an
			// earlier decode.
			for (int i = 0; i < infos_.Count; i++)
			{
				MessagePool.Instance.Recycle(infos_[i]);
			}
			this.infos_.Clear();
			actorId_ = 0L;
			
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						{
							this.infos_.AddEntriesFrom(input, _repeated_infos_codec);
							break;
						}
					case 728:
						{
							ActorId = input.ReadInt64();
							break;
						}
				}
			}
		}
		public MH2C_Update_Friend_Position_Push() { }
		private static readonly Google.Protobuf.MessageParser<MH2C_Update_Friend_Position_Push> _parser = new Google.Protobuf.MessageParser<MH2C_Update_Friend_Position_Push>(() => (MH2C_Update_Friend_Position_Push) MessagePool.Instance.Fetch(typeof (MH2C_Update_Friend_Position_Push)));
		/// <summary>
		/// 10U must match case 10 in MergeFrom.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<M_Role_Base_Info> _repeated_infos_codec = Google.Protobuf.FieldCodec.ForMessage(10U, M_Role_Base_Info.Parser);
	}
}
