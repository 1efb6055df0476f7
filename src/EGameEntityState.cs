/*
 * Three entity states numbered from 0: Normal, NeedDownload and Downloading.
 */
namespace ETHotfix
{
    public enum EGameEntityState
    {
        Normal,     // 正常显示/走逻辑
        NeedDownload,       // 展示下载按钮
        Downloading,        // 正在下载

    }
}
