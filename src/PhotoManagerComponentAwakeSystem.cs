/*
 * Connects PhotoManagerComponent to the object system so that its Awake runs when the component is
 * created.
 */
using ETModel;
using UnityEngine;
using UnityEngine.Networking;
using Object = UnityEngine.Object;

namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class PhotoManagerComponentAwakeSystem : AwakeSystem<PhotoManagerComponent>
    {
        public override void Awake(PhotoManagerComponent self)
        {
            self.Awake();
        }
    }
}
