/*
 * Registers an awake system so each new FUIForgotPasswordComponent runs its own Awake.
 */
using FairyGUI;
using ETModel;
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIForgotPasswordComponentAwakeSystem : AwakeSystem<FUIForgotPasswordComponent>
    {
        public override void Awake(FUIForgotPasswordComponent self)
        {
            self.Awake();
        }
    }
}
