/*
 * Builds the fishing table's layout object from a prefab and gives other components its pool
 * containers, per-seat target positions and play-area boundary. Awake instantiates the prefab,
 * Init reads the pools and the seat targets synchronously, and InitWithAnchors reads the coin,
 * score and dragon targets and the bow corners one frame later. InitWithAnchors then calls
 * SetBoundry, which publishes the rectangle to the static Boundry fields of Fish, Bullet and the
 * other bullet types. For an inverted player most target containers are turned 180° before
 * positions are read, while the two turntable lookups remap the seat instead. The query methods
 * draw random coin positions inside the stored bounds and test points against two quadrilaterals.
 */
using ETModel;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [HideInHierarchy]
    public class FishPrefabManagerComponent : Component
    {
        /// <summary>
        /// Child containers of the instantiated prefab, looked up by name in Init;
        /// ConvertBulletLocalPos, ConvertCoinLocalPos and GetRandomCoinPos work in the local space
        /// of the bullet and coin containers.
        /// </summary>
        private Transform fishPool, bulletPool, fishNetPool, coinPool, effectPool, goodsPool, scorePool, scoreFlyPool;

        public Transform FishPool { get => fishPool; }
        public Transform BulletPool { get => bulletPool; }
        public Transform FishNetPool { get => fishNetPool; }
        public Transform CoinPool { get => coinPool; }
        public Transform EffectPool { get => effectPool; }
        public Transform GoodsPool { get => goodsPool; }
        public Transform ScorePool { get => scorePool; }
        public Transform ScoreFlyPool { get => scoreFlyPool; }

        /// <summary>
        /// key为玩家位置,value为玩家金元宝的目标坐标
        /// </summary>
        public Dictionary<EPlayerPosition, Vector3> PlayerCoinTarget { get; private set; }

        /// <summary>
        /// key为玩家位置,value为玩家鱼积分的目标坐标
        /// </summary>
        public Dictionary<EPlayerPosition, Vector3> PlayerScoreTarget { get; private set; }

        /// <summary>
        /// key为玩家位置,value为玩家鱼的目标坐标
        /// </summary>
        public Dictionary<EPlayerPosition, Vector3> PlayerFishTarget { get; private set; }

        /// <summary>
        /// key为玩家位置,value为玩家转盘的目标坐标
        /// </summary>
        public Dictionary<EPlayerPosition, Vector3> PlayerZhuanPanTarget { get; private set; }

        /// <summary>
        /// Seat-keyed targets for the big turntable, filled in Init and read through
        /// GetBigZhuanPanPos, which applies the seat swap for inverted players.
        /// </summary>
        public Dictionary<EPlayerPosition, Vector3> PlayerBigZhuanPanTarget { get; private set; }

        /// <summary>
        /// Seat-keyed targets for the wind turntable, filled in Init and read through
        /// GetWindZhuanPanPos with the same seat swap.
        /// </summary>
        public Dictionary<EPlayerPosition, Vector3> PlayerWindZhuanPanTarget { get; private set; }

        /// <summary>
        /// key为玩家位置,value为玩家特殊炮台的坐标
        /// </summary>
        public Dictionary<EPlayerPosition, Vector3> PlaySpecialCannonTarget { get; private set; }


        /// <summary>
        /// Boundary corner markers; SetBoundry orders them by local x into left_bottom_pos and
        /// right_top_pos, which stay zero until InitWithAnchors has waited its frame.
        /// </summary>
        private Transform left_bottom, right_top;
        public Vector3 left_bottom_pos, right_top_pos;

        #region 活鸟弓p1-p4
        private Transform trans;

        /// <summary>
        /// Corners of the quadrilateral tested by IsPointInMatrix_1_3, set in InitWithAnchors only
        /// when a huoniaogong child exists; the test assumes p1 to p4 follow each other around the
        /// shape.
        /// </summary>
        private Transform huoniao_p1, huoniao_p2, huoniao_p3, huoniao_p4;

        /// <summary>
        /// Corners of the second quadrilateral, read by IsPointInMatrix_2_4 under the same rules.
        /// </summary>
        private Transform huoniao_p1_1, huoniao_p2_1, huoniao_p3_1, huoniao_p4_1;
        #endregion

        /// <summary>
        /// 游戏方形边界的对角线长度
        /// </summary>
        public float Diagonal { get; private set; }

        /// <summary>
        /// Added to the instantiated GameObject so InitWithAnchors can run as a coroutine on it.
        /// </summary>
        public CoroutineManager CoroutineManager { get; private set; }

        /// <summary>
        /// 玩家需要倒置
        /// </summary>
        private bool isNeedInvert;

        /// <summary>
        /// Panels of the pool containers whose sortingOrder Init sets; the fish, effect and goods
        /// pools get no order here.
        /// </summary>
        private UIPanel bullet_Panel, fishNet_Panel, coin_Panel, score_Panel, score_pool_Panel;

        /// <summary>
        /// 龙的瞄准位置
        /// </summary>
        public Dictionary<int, Vector3> DragonTarget_Pos { get; set; }

        /// <summary>
        /// Order matters: the dictionaries must exist before Init fills them, and isNeedInvert must
        /// be read before Init rotates containers; the rest of the setup continues one frame later
        /// in InitWithAnchors.
        /// </summary>
        public void Awake()
        {
            GameObject res = Game.Scene.GetComponent<ResourcesComponent>().GetAsset(FishHelper.FishPrefabManagerBundleName, "FishPrefabManager") as GameObject;
            GameObject = UnityEngine.Object.Instantiate(res);
            GameObject.AddComponent<ComponentView>().Component = this;
            this.CoroutineManager = this.GameObject.AddComponent<CoroutineManager>();
            trans = GameObject.transform;

            this.PlayerCoinTarget = new Dictionary<EPlayerPosition, Vector3>();
            this.PlayerScoreTarget = new Dictionary<EPlayerPosition, Vector3>();
            this.PlayerFishTarget = new Dictionary<EPlayerPosition, Vector3>();
            this.PlaySpecialCannonTarget = new Dictionary<EPlayerPosition, Vector3>();
            this.DragonTarget_Pos = new Dictionary<int, Vector3>();
            this.PlayerZhuanPanTarget = new Dictionary<EPlayerPosition, Vector3>();
            this.PlayerBigZhuanPanTarget = new Dictionary<EPlayerPosition, Vector3>();
            this.PlayerWindZhuanPanTarget = new Dictionary<EPlayerPosition, Vector3>();

            this.isNeedInvert = Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert;
            this.Init();
            this.CoroutineManager.StartCoroutine(InitWithAnchors());
        }

        /// <summary>
        /// Each target container is optional. Every child's name is parsed into an EPlayerPosition,
        /// and Enum.Parse throws if a name matches no value. The child's world position is then
        /// stored, and a repeated name keeps the last child's position.
        /// </summary>
        private void Init()
        {
            Transform fishTarget = trans.Find("fish_target");
            Transform specialCannonTarget = trans.Find("special_cannon_target");
            Transform zhuanPanTarget = trans.Find("zhuanpan_target");
            Transform bigZhuanPanTarget = trans.Find("big_zhuanpan_target");
            Transform windZhuanPanTarget = trans.Find("wind_zhuanpan_target");

            fishPool = trans.Find("fish_pool");
            bulletPool = trans.Find("bullet_pool");
            fishNetPool = trans.Find("net_pool");
            coinPool = trans.Find("coin_pool");
            scorePool = trans.Find("score_pool");
            scoreFlyPool = trans.Find("scoreFly_pool");
            effectPool = trans.Find("effect_pool");
            goodsPool = trans.Find("goods_pool");
            left_bottom = trans.Find("boundary/left_bottom");
            right_top = trans.Find("boundary/right_top");

            this.bullet_Panel = this.bulletPool.GetComponent<UIPanel>();
            this.fishNet_Panel = this.fishNetPool.GetComponent<UIPanel>();
            this.coin_Panel = this.coinPool.GetComponent<UIPanel>();
            this.score_Panel = this.scorePool.GetComponent<UIPanel>();
            this.score_pool_Panel = this.scoreFlyPool.GetComponent<UIPanel>();

            bullet_Panel.sortingOrder = FishSortOrder.Bullet;
            fishNet_Panel.sortingOrder = FishSortOrder.FishNet;

            // Only the scene named Fish_Hw_Game uses the Coin and Score orders; every other scene
            // gets the _Brid variants.
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_Hw_Game")
            {
                coin_Panel.sortingOrder = FishSortOrder.Coin;
                score_Panel.sortingOrder = FishSortOrder.Score;
            }
            else
            {
                coin_Panel.sortingOrder = FishSortOrder.Coin_Brid;
                score_Panel.sortingOrder = FishSortOrder.Score_Brid;
            }

            score_pool_Panel.sortingOrder = FishSortOrder.Score_Fly;


            // The 180° turn about z for an inverted player happens before any child position is
            // read, so the positions stored below are already the rotated world positions.
            fishPool.transform.localEulerAngles = isNeedInvert ? Vector3.forward * 180f : Vector3.zero;

            if (fishTarget != null)
            {
                fishTarget.transform.localEulerAngles = isNeedInvert ? Vector3.forward * 180f : Vector3.zero;

                for (int i = 0; i < fishTarget.childCount; i++)
                {
                    EPlayerPosition t = (EPlayerPosition)Enum.Parse(typeof(EPlayerPosition), fishTarget.GetChild(i).name);

                    this.PlayerFishTarget[t] = fishTarget.GetChild(i).position;
                }
            }

            if (zhuanPanTarget != null)
            {
                zhuanPanTarget.transform.localEulerAngles = isNeedInvert ? Vector3.forward * 180f : Vector3.zero;

                for (int i = 0; i < zhuanPanTarget.childCount; i++)
                {
                    EPlayerPosition t = (EPlayerPosition)Enum.Parse(typeof(EPlayerPosition), zhuanPanTarget.GetChild(i).name);

                    this.PlayerZhuanPanTarget[t] = zhuanPanTarget.GetChild(i).position;
                }
            }


            //大转盘的目标位
            if (bigZhuanPanTarget != null)
            {
                // Unlike the fish, zhuanpan and special cannon containers, this one is not
                // rotated; GetBigZhuanPanPos handles inversion by swapping the seat instead.
                for (int i = 0; i < bigZhuanPanTarget.childCount; i++)
                {
                    EPlayerPosition t = (EPlayerPosition)Enum.Parse(typeof(EPlayerPosition), bigZhuanPanTarget.GetChild(i).name);

                    this.PlayerBigZhuanPanTarget[t] = bigZhuanPanTarget.GetChild(i).position;
                }
            }

            //震风的目标位
            if (windZhuanPanTarget != null)
            {
                for (int i = 0; i < windZhuanPanTarget.childCount; i++)
                {
                    EPlayerPosition t = (EPlayerPosition)Enum.Parse(typeof(EPlayerPosition), windZhuanPanTarget.GetChild(i).name);

                    this.PlayerWindZhuanPanTarget[t] = windZhuanPanTarget.GetChild(i).position;
                }
            }



            if (specialCannonTarget != null)
            {
                specialCannonTarget.transform.localEulerAngles = isNeedInvert ? Vector3.forward * 180f : Vector3.zero;

                for (int i = 0; i < specialCannonTarget.childCount; i++)
                {
                    EPlayerPosition t = (EPlayerPosition)Enum.Parse(typeof(EPlayerPosition), specialCannonTarget.GetChild(i).name);
                    this.PlaySpecialCannonTarget[t] = specialCannonTarget.GetChild(i).position;
                }
            }
        }


        /// <summary>
        /// 得到震风大转盘当前玩家的目标位置
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public Vector3 GetWindZhuanPanPos(EPlayerPosition pos)
        {
            // For an inverted player the seat is swapped with its diagonal opposite:
            // left_bottom↔right_up, right_bottom→left_up, any other value→right_bottom. This
            // matches the 180° turn the other containers get. The indexer throws if the resulting
            // seat had no child under wind_zhuanpan_target.
            EPlayerPosition pos_ = pos;

            if (this.isNeedInvert)
            {
                if (pos == EPlayerPosition.left_bottom)
                {
                    pos_ = EPlayerPosition.right_up;
                }
                else if (pos == EPlayerPosition.right_up)
                {
                    pos_ = EPlayerPosition.left_bottom;
                }
                else if (pos == EPlayerPosition.right_bottom)
                {
                    pos_ = EPlayerPosition.left_up;
                }
                else
                {
                    pos_ = EPlayerPosition.right_bottom;
                }
            }

            return this.PlayerWindZhuanPanTarget[pos_];
        }


        /// <summary>
        /// 得到大转盘当前玩家的目标位置
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public Vector3 GetBigZhuanPanPos(EPlayerPosition pos)
        {
            // Same seat swap as GetWindZhuanPanPos, applied to the big turntable targets.
            EPlayerPosition pos_ = pos;

            if (this.isNeedInvert)
            {
                if (pos == EPlayerPosition.left_bottom)
                {
                    pos_ = EPlayerPosition.right_up;
                }
                else if (pos == EPlayerPosition.right_up)
                {
                    pos_ = EPlayerPosition.left_bottom;
                }
                else if (pos == EPlayerPosition.right_bottom)
                {
                    pos_ = EPlayerPosition.left_up;
                }
                else
                {
                    pos_ = EPlayerPosition.right_bottom;
                }
            }

            return this.PlayerBigZhuanPanTarget[pos_];
        }




        public IEnumerator InitWithAnchors()
        {
            // The yield defers everything below by one frame. Until then the coin, score and
            // dragon dictionaries are empty, and this component has not yet set the boundary
            // fields or the static Boundry values.
            yield return null;

            // 玩家的金币和积分目标位
            Transform _coinTarget = trans.Find("coin_target");
            Transform _scoreTarget = trans.Find("score_target");

            //龙被打中的目标位
            Transform dragonHitTarget = trans.Find("dragon_hit_traget");

            //活鸟弓的龙头坐标
            Transform huoniaogong = trans.Find("huoniaogong");

            // Unlike the targets in Init, coin_target and score_target are used without a null
            // check.
            _coinTarget.transform.localEulerAngles = isNeedInvert ? Vector3.forward * 180f : Vector3.zero;
            _scoreTarget.transform.localEulerAngles = isNeedInvert ? Vector3.forward * 180f : Vector3.zero;


            if (huoniaogong != null)
            {
                //第一个弓箭射出体交叉点
                huoniao_p1 = huoniaogong.Find("p1");

                //第二个弓箭射出体交叉点
                huoniao_p2 = huoniaogong.Find("p2");

                //第三个弓箭射出体交叉点
                huoniao_p3 = huoniaogong.Find("p3");

                //第四个弓箭射出体交叉点
                huoniao_p4 = huoniaogong.Find("p4");


                huoniao_p1_1 = huoniaogong.Find("p1 (1)");

                huoniao_p2_1 = huoniaogong.Find("p2 (1)");

                huoniao_p3_1 = huoniaogong.Find("p3 (1)");

                huoniao_p4_1 = huoniaogong.Find("p4 (1)");


            }







            // A child name outside EPlayerPosition makes Enum.Parse throw, which ends the
            // coroutine before SetBoundry runs.
            for (int i = 0; i < _coinTarget.childCount; i++)
            {
                EPlayerPosition t = (EPlayerPosition)Enum.Parse(typeof(EPlayerPosition), _coinTarget.GetChild(i).name);

                this.PlayerCoinTarget[t] = _coinTarget.GetChild(i).position;
            }


            for (int i = 0; i < _scoreTarget.childCount; i++)
            {
                EPlayerPosition t = (EPlayerPosition)Enum.Parse(typeof(EPlayerPosition), _scoreTarget.GetChild(i).name);
                this.PlayerScoreTarget[t] = _scoreTarget.GetChild(i).position;
            }


            //龙被打中的目标位
            if (dragonHitTarget != null)
            {
                for (int i = 0; i < dragonHitTarget.childCount; i++)
                {
                    // Dragon targets are keyed by child index, so GetDragonHitPos(0) returns the
                    // first child; an index with no child throws in the lookup.
                    this.DragonTarget_Pos[i] = dragonHitTarget.GetChild(i).position;
                }
            }

            // Called last, so the boundary is published only after all targets are read.
            SetBoundry();
        }

        /// <summary>
        /// 鱼的边界
        /// </summary>
        public void SetBoundry()
        {
            // Whichever corner has negative local x is taken as left-bottom, so swapped markers
            // still give ordered corners; e.g. left_bottom (-960,-540) and right_top (960,540)
            // give edgeX_Y (-960,-540,960,540).
            left_bottom_pos = left_bottom.localPosition.x < 0f ? left_bottom.localPosition : right_top.localPosition;
            right_top_pos = right_top.localPosition.x > 0f ? right_top.localPosition : left_bottom.localPosition;
            Vector4 edgeX_Y = new Vector4(left_bottom_pos.x, left_bottom_pos.y, right_top_pos.x, right_top_pos.y);
            // Only the left-bottom corner is converted to world space, and Fish.Boundry gets the
            // absolute values of its x and y; the bullet types receive the local-space rectangle
            // instead.
            Vector3 p = this.GameObject.transform.TransformPoint(new Vector3(edgeX_Y.x, edgeX_Y.y, 0));
            Fish.Boundry = new Vector2(Mathf.Abs(p.x), Mathf.Abs(p.y));
            Bullet.Boundry = edgeX_Y;
            HuoniaogongBullet.Boundry = edgeX_Y;
            Bullet_BroachComponent.Boundry = edgeX_Y;
            BroachBullet_TailComponent.Boundry = edgeX_Y;
            // With the example corners the diagonal is sqrt(1920² + 1080²) ≈ 2202.9 local units.
            this.Diagonal = (right_top_pos - left_bottom_pos).magnitude;
        }

        /// <summary>
        /// 得到龙打中的坐标
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Vector3 GetDragonHitPos(int index)
        {
            return this.DragonTarget_Pos[index];
        }


        /// <summary>
        /// 随机金币坐标
        /// </summary>
        /// <returns></returns>
        public Vector3 GetRandomCoinPos()
        {
            // x is drawn between right_top.x − 100 and left_bottom.x + 100 and y across the full
            // height, in coin pool local space, then converted to world; with corners ±960/±540, x
            // falls in [−860, 860].
            return this.CoinPool.TransformPoint(UnityEngine.Random.Range(right_top_pos.x - 100, left_bottom_pos.x + 100),
                                                UnityEngine.Random.Range(right_top_pos.y, left_bottom_pos.y),
                                                0);
        }


        public float GetRandomShipY()
        {
            // Returns a local-space y kept 50 units inside the top and bottom edges; with ±540
            // corners it lies between −490 and 490.
            return UnityEngine.Random.Range(right_top_pos.y - 50, left_bottom_pos.y + 50f);
        }

        /// <summary>
        /// 得到某鱼打死后金币随机的坐标
        /// </summary>
        /// <returns></returns>
        public Vector3 GetDragonCoinRandomPos(int index, bool isAwake)
        {
            // The awake variant spreads coins ±600 by ±350 around the hit point, otherwise ±350 by
            // ±300.
            int offsetX = isAwake ? 600 : 350;
            int offsetY = isAwake ? 350 : 300;

            // The dragon target is converted into coin pool local space and then compared directly
            // with the boundary corners.
            Vector3 hitPos = this.ConvertCoinLocalPos(this.GetDragonHitPos(index));
            float x = UnityEngine.Random.Range(hitPos.x - offsetX, hitPos.x + offsetX);
            float y = UnityEngine.Random.Range(hitPos.y - offsetY, hitPos.y + offsetY);

            // A coordinate outside the rectangle is replaced by one 50–99 units (x) or 30–59 units
            // (y) inside that edge, since integer Random.Range excludes its maximum; e.g. x =
            // −1100 with left edge −960 becomes a value from −910 to −861.
            if (x < left_bottom_pos.x)
            {
                x = left_bottom_pos.x + UnityEngine.Random.Range(50, 100);
            }

            if (x > right_top_pos.x)
            {
                x = right_top_pos.x - UnityEngine.Random.Range(50, 100);
            }

            if (y < left_bottom_pos.y)
            {
                y = left_bottom_pos.y + UnityEngine.Random.Range(30, 60);
            }

            if (y > right_top_pos.y)
            {
                y = right_top_pos.y - UnityEngine.Random.Range(30, 60);
            }

            return this.CoinPool.TransformPoint(new Vector3(x, y, 0));
        }

        public Vector3 ConvertBulletLocalPos(Vector3 uiPos)
        {
            return this.bulletPool.InverseTransformPoint(uiPos);
        }

        public Vector3 ConvertCoinLocalPos(Vector3 pos)
        {
            return this.coinPool.InverseTransformPoint(pos);
        }


        /// <summary>
        /// 点是否在活鸟弓体立方体区域1-3
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public bool IsPointInMatrix_1_3(Vector3 pos)
        {
            // Point-in-convex-quadrilateral test: the point is inside when it lies on the same
            // side of edge p1→p2 as of edge p3→p4, and the same side of p2→p3 as of p4→p1. A zero
            // cross product, meaning the point is on an edge line, counts as inside. Corners are
            // compared by localPosition and z is ignored, so pos must be in that same local space.
            return GetCross(huoniao_p1.localPosition, huoniao_p2.localPosition, pos) *
                GetCross(huoniao_p3.localPosition, huoniao_p4.localPosition, pos) >= 0f &&
                GetCross(huoniao_p2.localPosition, huoniao_p3.localPosition, pos) *
                GetCross(huoniao_p4.localPosition, huoniao_p1.localPosition, pos) >= 0f;
        }

        /// <summary>
        /// 点是否在活鸟弓体立方体区域2-4
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public bool IsPointInMatrix_2_4(Vector3 pos)
        {
            // Same test against the second corner set.
            return GetCross(huoniao_p1_1.localPosition, huoniao_p2_1.localPosition, pos) *
                GetCross(huoniao_p3_1.localPosition, huoniao_p4_1.localPosition, pos) >= 0f &&
                GetCross(huoniao_p2_1.localPosition, huoniao_p3_1.localPosition, pos) *
                GetCross(huoniao_p4_1.localPosition, huoniao_p1_1.localPosition, pos) >= 0f;
        }

        /// <summary>
        ///  矢量叉乘计算公式(向量P1P2 x P1P)
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        private float GetCross(Vector3 p1, Vector3 p2, Vector3 p)
        {
            // Returns the z component of (p2 − p1) × (p − p1). It is positive when p lies left of
            // the direction p1→p2, negative on the right and zero on the line; e.g. p1 (0,0), p2
            // (1,0), p (0,1) gives 1.
            return (p2.x - p1.x) * (p.y - p1.y) - (p.x - p1.x) * (p2.y - p1.y);
        }
    }
}
