/*
 * Base for typed message handlers: Handle casts the received object to Message and awaits Run,
 * logging any exception rather than rethrowing it.
 */
using System;
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	public abstract class AMHandler<Message>: IMHandler where Message : class
	{
		/// <summary>
		/// Forwards to the ETModel session overload, so a subclass may override either one; that
		/// overload completes immediately.
		/// </summary>
		protected virtual ETTask Run(Session session, Message message) => this.Run(session.session, message);
		protected virtual ETTask Run(ETModel.Session session, Message message) => ETTask.CompletedTask;
		
		public async ETVoid Handle(Session session, object msg)
		{
			Message message = msg as Message;

			if (message == null)
			{
				Log.Error($"消息类型转换错误: {msg.GetType().Name} to {typeof (Message).Name}");
			}

			try
			{
				await this.Run(session, message);
			}
			catch (Exception e)
			{
				Log.Error(e);
			}
		}

		public Type GetMessageType()
		{
			return typeof (Message);
		}
	}
}
