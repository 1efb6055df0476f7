/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using ETModel;
using Vector2 = System.Numerics.Vector2;
using Vector3 = System.Numerics.Vector3;
using Vector4 = System.Numerics.Vector4;
using Quaternion = System.Numerics.Quaternion;

namespace ETHotfix
{
    /// <summary>
    /// Routes the factory's awake event for FUIItem_GoogleShop to its Awake, passing along the
    /// created GObject.
    /// </summary>
    [ObjectSystem]
    public class FUIItem_GoogleShopAwakeSystem : AwakeSystem<FUIItem_GoogleShop, GObject>
    {
        public override void Awake(FUIItem_GoogleShop self, GObject go)
        {
            self.Awake(go);
        }
    }
}
