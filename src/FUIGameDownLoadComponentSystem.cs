/*
 * Hooks FUIGameDownLoadComponent into the object system. The awake system forwards the game entity
 * and scene id to Awake, and the update system calls Update every frame to refresh the download
 * progress.
 */
using ETModel;
using FairyGUI;
using FUIPackage;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGameDownLoadComponentAwakeSystem : AwakeSystem<FUIGameDownLoadComponent, GameEntityBase,string>
    {
        public override void Awake(FUIGameDownLoadComponent self, GameEntityBase gameEntity, string type)
        {
            self.Awake(gameEntity,type);
        }
    }
    
    [ObjectSystem]
    public class FUIGameDownLoadComponentUpdateSystem : UpdateSystem<FUIGameDownLoadComponent>
    {
        public override void Update(FUIGameDownLoadComponent self)
        {
            self.Update();
        }
    }
    
    
}
