using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 消息广播
    /// </summary>
    public class ITransmitMessage
    {
        //消息类型
        public string EventId { get; set; }
    }
}
