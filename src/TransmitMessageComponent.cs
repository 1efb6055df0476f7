/*
 * Wraps a text message in C2M_Room_Transmit and sends it to the server over the current session.
 */
namespace ETHotfix
{
    /// <summary>
    /// 广播消息
    /// </summary>
    public class TransmitMessageComponent : Component
    {
        //发送消息
        public void Send(string msg)
        {
            SessionComponent.Instance.Session.Send(new C2M_Room_Transmit() { Msg = msg });
        }
    }
}
