/*
 * A message handler that processes an object message from a Session, returns ETVoid and reports
 * the message Type.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public interface IMHandler
	{
		ETVoid Handle(Session session, object message);
		Type GetMessageType();
	}
}
