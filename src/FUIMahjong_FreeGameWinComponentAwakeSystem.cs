/*
 * Forwards the framework's awake call to FUIMahjong_FreeGameWinComponent so it can set itself up.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIMahjong_FreeGameWinComponentAwakeSystem : AwakeSystem<FUIMahjong_FreeGameWinComponent>
    {
        public override void Awake(FUIMahjong_FreeGameWinComponent self)
        {
            self.Awake();
        }
    }
}
