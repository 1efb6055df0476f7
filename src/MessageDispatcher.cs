using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Finds the message handlers (AMHandler classes tagged [MessageHandler] or [ETModel.MessageHandler])
	/// by the opcode of the message each handles, and runs them for every message that is not the
	/// response to a Call. Awake and Load both rebuild the table.
	/// </summary>
	public class MessageDispatcherComponent : Component
	{
		private readonly Dictionary<ushort, List<IMHandler>> handlers = new Dictionary<ushort, List<IMHandler>>();

		public void Awake()
		{
			this.Load();
		}

		public void Load()
		{
			this.handlers.Clear();

			OpcodeTypeComponent opcodeTypeComponent = Game.Scene.GetComponent<OpcodeTypeComponent>();

			foreach (Type type in Game.EventSystem.GetTypes())
			{
				if (type.IsAbstract || !(type.IsDefined(typeof(MessageHandlerAttribute), false) || type.IsDefined(typeof(ETModel.MessageHandlerAttribute), false)))
				{
					continue;
				}

				if (!(Activator.CreateInstance(type) is IMHandler handler))
				{
					Log.Error($"message handler {type.Name} is not an IMHandler");
					continue;
				}

				Type messageType = handler.GetMessageType();
				ushort opcode = opcodeTypeComponent.GetOpcode(messageType);
				if (opcode == 0)
				{
					Log.Error($"message handler {type.Name}: {messageType.Name} has no opcode");
					continue;
				}

				if (!this.handlers.TryGetValue(opcode, out List<IMHandler> list))
				{
					list = new List<IMHandler>();
					this.handlers.Add(opcode, list);
				}
				list.Add(handler);
			}
		}

		public void Handle(Session session, ushort opcode, object message)
		{
			if (!this.handlers.TryGetValue(opcode, out List<IMHandler> list))
			{
				Log.Error($"no handler for message {message.GetType().Name} ({opcode})");
				return;
			}

			foreach (IMHandler handler in list)
			{
				handler.Handle(session, message).Coroutine();
			}
		}
	}
}
