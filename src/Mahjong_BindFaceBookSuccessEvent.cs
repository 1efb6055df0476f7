/*
 * Passes the BindFaceBookSuccess event to the main component's BindSuccess, and does nothing when
 * that component is not in the scene.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 绑定facebook成功
    /// </summary>
    [Event("BindFaceBookSuccess")]
    public class Mahjong_BindFaceBookSuccessEvent : AEvent
    {
        public override void Run()
        {
            var component = Game.Scene.GetComponent<FUIMahjong_MainComponent>();
            if (component != null)
            {
                component.BindSuccess();
            }
           
        }
    }
}
