/*
 * Holds the screen points that flying-gold effects start from and fly to, shared through a static
 * Instance set on awake. SetPos stores a start point and records how to read it: global points are
 * projected through the main camera and flipped vertically. GetPos and GetShopPos convert the
 * stored points into a given GObject's local space.
 */
using UnityEngine;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    //==============================组件==============================
    [ObjectSystem]
    public class FlyGoldTransformComponentAwakeSystem : AwakeSystem<FlyGoldTransformComponent>
    {
        public override void Awake(FlyGoldTransformComponent self)
        {
            self.Awake();
        }
    }

    public class FlyGoldTransformComponent : Component
    {
        /// <summary>
        /// Always points to the most recently awakened component.
        /// </summary>
        public static FlyGoldTransformComponent Instance { get; private set; }

        public Vector3 Pos
        {
            get;
            set;
        }
        public EPosType PosType
        {
            get;
            set;
        }

        public Vector3 ShopPos
        {
            get;
            set;
        }

        //==============================设置==============================
        public void Awake()
        {
            Instance = this;
        }
        public void SetShopPos(Vector3 pos)
        {
            ShopPos = pos;
        }
        /// <summary>
        /// 设置全局坐标
        /// </summary>
        /// <param name="pos">位置</param>
        public void SetPos(Vector3 pos, EPosType type)
        {
            PosType = type;
            if (PosType == EPosType.Global)
            {
                //将世界坐标转换为可操作的屏幕坐标
                var point = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>().WorldToScreenPoint(pos);
                // Unity screen y grows upward, but the stored point is used as a FairyGUI global
                // point, where y grows downward. With a 1080-pixel screen, y 100 becomes 980.
                point.y = Screen.height - point.y;
                pos = point;
            }
            Pos = pos;
        }

        /// <summary>
        /// 获取商店位置
        /// </summary>
        public Vector2 GetShopPos(GObject gObject)
        {
            // ShopPos is stored without conversion, so callers must pass it in FairyGUI global
            // coordinates.
            Vector2 pos = gObject.GlobalToLocal(ShopPos);
            return pos;
        }

        /// <summary>
        /// 获取当前位置
        /// </summary>
        public Vector2 GetPos(GObject gObject)
        {
            if (PosType == EPosType.Global)
            {
                Vector2 pos = gObject.GlobalToLocal(Pos);
                // Only global positions get this shift of 27 units on both axes; the other kind is
                // returned unshifted.
                pos.x = pos.x - 27;
                pos.y = pos.y - 27;
                return pos;
            }
            else
            {
                Vector2 pos = gObject.GlobalToLocal(Pos);
                return pos;
            }
        }
    }
}
