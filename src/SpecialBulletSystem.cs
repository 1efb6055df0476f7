/*
 * Hooks Double_Bullet into the event system: one system passes its GameObject and
 * EDouble_BulletType to Awake, the other calls Update every frame.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class Double_BulletAwakeSystem : AwakeSystem<Double_Bullet, GameObject, EDouble_BulletType>
    {
        public override void Awake(Double_Bullet self, GameObject obj,EDouble_BulletType a)
        {
            self.Awake(obj, a);
        }
    }

    [ObjectSystem]
    public class Double_BulletUpdateSystem : UpdateSystem<Double_Bullet>
    {
        public override void Update(Double_Bullet self)
        {
            self.Update();
        }
    }
}
