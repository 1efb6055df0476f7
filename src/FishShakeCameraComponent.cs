/*
 * Shakes the fishing background and fish pool by replaying per-frame offsets loaded from
 * FishShakeCameraConfig, or a fixed looping pattern for sustained boss hits. Awake caches the
 * offset lists by shake type id. PlayShake runs one list to its end, and PlayLoopShake repeats
 * until StopLoopShake. CurrentShakeType is the shared state: it decides which requests may start,
 * and the coroutines read it to pick their list or to decide whether to keep looping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FishShakeCameraComponentAwakeSystem : AwakeSystem<FishShakeCameraComponent>
    {
        public override void Awake(FishShakeCameraComponent self)
        {
            self.Awake();
        }
    }

    [HideInHierarchy]
    public class FishShakeCameraComponent : Component
    {

        // 存储震动时特效偏移的X
        private Dictionary<int, List<int>> OffsetX_Dic;

        // 存储震动时特效偏移的Y
        private Dictionary<int, List<int>> OffsetY_Dic;

        private E_ShakeCamera_Type CurrentShakeType;

        public CoroutineManager CoroutineManager { get; private set; }

        private float frameTime;
        private WaitForSeconds forSeconds;

        private FishBgComponent bgComponent;

        private Transform fishPool;

        public void Awake()
        {
            GameObject res = Game.Scene.GetComponent<ResourcesComponent>().GetAsset(FishHelper.FishPrefabManagerBundleName, "FishShakeCameraManager") as GameObject;
            GameObject = UnityEngine.Object.Instantiate(res);
            GameObject.AddComponent<ComponentView>().Component = this;
            this.CoroutineManager = this.GameObject.AddComponent<CoroutineManager>();

            this.CurrentShakeType = E_ShakeCamera_Type.None;
            this.OffsetX_Dic = new Dictionary<int, List<int>>();
            this.OffsetY_Dic = new Dictionary<int, List<int>>();

            var dic = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(FishShakeCameraConfig));
            foreach (var v in dic)
            {
                var value = v as FishShakeCameraConfig;
                // Add throws if two config rows share an Id.
                this.OffsetX_Dic.Add((int)value.Id, value.OffsetX.ToList<int>());
                this.OffsetY_Dic.Add((int)value.Id, value.OffsetY.ToList<int>());
            }

            // About 1/30 s per step; the single cached WaitForSeconds is reused by every yield.
            this.frameTime = 0.033333335f;//固定deltaTime
            this.forSeconds = new WaitForSeconds(this.frameTime);
            this.bgComponent = Game.Scene.GetComponent<FishBgComponent>();
        }

        public void PlayShake(E_ShakeCamera_Type type, float ration = 0.8f)
        {
            // A request is ignored when it repeats the running type, is None, or arrives while
            // Boss_Die is playing. Boss_Die stays current until its sequence sets None, so no
            // PlayShake call interrupts it.
            if (this.CurrentShakeType != type && type != E_ShakeCamera_Type.None && this.CurrentShakeType != E_ShakeCamera_Type.Boss_Die)
            {
                // Stopping first leaves only one sequence moving the shared transforms.
                this.CoroutineManager.StopAllCoroutines();
                this.CurrentShakeType = type;
                this.CoroutineManager.StartCoroutine(this.PlayShakeCamera(ration));
            }
        }

        private float GetDir()
        {
            if ((int)this.CurrentShakeType < 6)
            {
                return -1;
            }

            return 1;
        }

        public void PlayLoopShake()
        {
            // Unlike PlayShake, this starts whatever the current type is, so it also cuts off a
            // running Boss_Die sequence.
            this.CoroutineManager.StopAllCoroutines();
            this.CurrentShakeType = E_ShakeCamera_Type.Boss_Loop_Hit;
            this.CoroutineManager.StartCoroutine(this.PlayLoopCamera());
        }

        public void StopLoopShake()
        {
            // Setting None makes PlayLoopCamera leave its loop at its next check; Reset puts scale
            // and position back at once.
            this.CurrentShakeType = E_ShakeCamera_Type.None;
            Reset();
        }

        private System.Collections.IEnumerator PlayLoopCamera()
        {
            // One cycle is five steps of about 1/30 s each, roughly 0.17 s, and it ends back at
            // scale 1 with zero offset.
            while (this.CurrentShakeType == E_ShakeCamera_Type.Boss_Loop_Hit)
            {
                ShakeScale(1.01f);
                yield return this.forSeconds;
                ShakePosition(new Vector3(2f, 3));
                yield return this.forSeconds;
                ShakePosition(new Vector3(2f, 1f));
                yield return this.forSeconds;
                ShakeScale(1.005f);
                ShakePosition(new Vector3(1f, 1f));
                yield return this.forSeconds;
                // reset
                ShakeScale(1f);
                ShakePosition(Vector3.zero);
                yield return this.forSeconds;
            }
        }

        private System.Collections.IEnumerator PlayShakeCamera(float ration = 0.8f)
        {
            // The indexer throws if the type id has no config row. X offsets are scaled by 0.8 and
            // Y by ration; e.g. offsets (10, 20) with ration 0.5 move by (8, 10).
            List<int> OffsetX_List = this.OffsetX_Dic[(int)this.CurrentShakeType];
            List<int> OffsetY_List = this.OffsetY_Dic[(int)this.CurrentShakeType];

            for (int i = 0; i < OffsetX_List.Count; i++)
            {
                this.ShakePosition(new Vector3(OffsetX_List[i] * 0.8f, OffsetY_List[i] * ration));
                yield return this.forSeconds;
            }

            // Back to None, so PlayShake accepts any type again, including the one just played.
            this.CurrentShakeType = E_ShakeCamera_Type.None;
        }

        private void ShakePosition(Vector3 vector)
        {
            // The background is fetched again on first use if the lookup in Awake found none.
            if (bgComponent == null)
            {
                bgComponent = Game.Scene.GetComponent<FishBgComponent>();
            }
            this.bgComponent.ShakePosition(vector);

            if (this.fishPool == null)
            {
                this.fishPool = Game.Scene.GetComponent<FishPrefabManagerComponent>().FishPool;
            }
            // The offset replaces the fish pool's local position instead of adding to it, so
            // Vector3.zero returns it to the origin.
            this.fishPool.localPosition = vector;
        }

        private void ShakeScale(float scale)
        {
            if (bgComponent == null)
            {
                bgComponent = Game.Scene.GetComponent<FishBgComponent>();
            }
            this.bgComponent.ShakeScale(scale);
        }

        private void Reset()
        {
            ShakeScale(1f);
            ShakePosition(Vector3.zero);
        }

        public override void Dispose()
        {
            // Guards against disposing twice.
            if (this.IsDisposed)
            {
                return;
            }

            this.OffsetX_Dic.Clear();
            this.OffsetY_Dic.Clear();
            this.CoroutineManager.StopAllCoroutines();

            base.Dispose();
        }

    }

}
