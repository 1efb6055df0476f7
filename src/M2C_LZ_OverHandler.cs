/*
 * Receives the M2C_LZ_Over network message and passes it to the GameSceneComponent's
 * M2C_LZ_OverHandler, then completes at once without awaiting anything.
 */
using ETModel;
using System.CodeDom;
using Unity.Linq;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_LZ_OverHandler : AMHandler<M2C_LZ_Over>
    {
        protected override ETTask Run(Session session, M2C_LZ_Over message)
        {
            Game.Scene.GetComponent<GameSceneComponent>().M2C_LZ_OverHandler(message);
            return ETTask.CompletedTask;
        }
    }
}
