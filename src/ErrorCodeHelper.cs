/*
 * Turns a server error code into text in the error-code dialog. It looks up the code's
 * SeverErrorConfig row and picks wording from that row, or falls back to a raw "Server Error:"
 * line.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 错误码服务器
    /// </summary>
    public static class ErrorCodeHelper
    {
        public static void ShowTipOrDialog(int errorCode,string message)
        {
            // Returns silently while the error dialog component is not on the scene.
            if (Game.Scene.GetComponent<FUIErrorCodeDialogComponent>() == null)
            {
                return;
            }

            SeverErrorConfig severErrorConfig = Game.Scene.GetComponent<ConfigComponent>().Get(typeof(SeverErrorConfig), errorCode) as SeverErrorConfig;

            if ( severErrorConfig != null)
            {
                // If IsHavaParam is 1, the text is the code plus the row's text. Any other value
                // uses only the row's text. Both cases go to the same dialog.
                if (severErrorConfig.IsHavaParam == 1)
                {
                    //显示dlg
                    Game.Scene.GetComponent<FUIErrorCodeDialogComponent>().ShowView(DialogLanguageId.GetSeverError(errorCode, severErrorConfig));
                }
                else
                {
                    //显示tip
                    Game.Scene.GetComponent<FUIErrorCodeDialogComponent>().ShowView(TipLanguageId.GetSeverErrorCode(severErrorConfig));
                }
            }
            else
            {
                Game.Scene.GetComponent<FUIErrorCodeDialogComponent>().ShowView("Server Error:" + errorCode);
            }
        }
    }
}
