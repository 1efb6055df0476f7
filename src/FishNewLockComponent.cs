/*
 * Drives fish targeting for one player. It picks the fish the player's cannon is locked onto and
 * hands it to the lock-mode component (front sight, lightning, double or range cannon) that
 * matches the player's current LockMode. For the local player, Update checks the lock each frame,
 * moves the target when the mode changes, auto-locks from a priority list of fish ids when
 * auto-fire is on, and locks by mouse click through a raycast. For other players it follows the
 * fish instance id stored in the player's info. LockedFish is copied into FishLockComponent on
 * each change, and leaving lock mode closes every mode component once.
 */
using UnityEngine;
using System.Collections.Generic;


namespace ETHotfix
{
    public class FishNewLockComponent : Component
    {
        /// <summary>
        /// Used to turn the mouse position into a ray for click locking.
        /// </summary>
        Camera mainCamera;

        /// <summary>
        /// Priority list walked in order by Auto. In Fish_Hw_Game it is filled in Awake; elsewhere
        /// Auto points it at one of the two lists below on each call, so it stays null until the
        /// first call.
        /// </summary>
        List<int> LockFishIds;

        /// <summary>
        /// Auto-lock ordering for every mode except RangeCannonLock outside Fish_Hw_Game.
        /// </summary>
        List<int> LockFishIds_Brid_LightningCannon;

        /// <summary>
        /// Same ordering as the lightning list but ending at 10, so ids 9 down to 1 are never
        /// auto-locked in range mode.
        /// </summary>
        List<int> LockFishIds_Brid_RangeCannon;

        LightningCannonComponent lightningComponent;
        FrontSightComponent frontSightComponent;
        FishLockComponent fishLockComponent;
        DoubleCannonComponent doubleCannonComponent;
        RangeCannonComponent rangeCannonComponent;
        UserCanonComponent userCannonComponent;

        /// <summary>
        /// Fish this player is locked onto; every assignment is also written to
        /// fishLockComponent.LockedFish so both hold the same fish.
        /// </summary>
        public Fish LockedFish;

        Player player;

        public void Awake()
        {
            mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_Hw_Game")
            {
                //海王关的自动锁定
                LockFishIds = new List<int> {
                70,80,50,60,90,110,1000,100,19,44,43,42,41,40,39,38,37,36,35,34,33,32,31,30,29,28,27,26,25,24, 23,22,21,20,18, 17,16,15,14,13,12,11,   10,
                };
            }

            // Earlier entries win: Auto locks the first listed id for which a lockable fish is
            // found.
            LockFishIds_Brid_LightningCannon = new List<int>
            {
                50,70,71,72,60,64,63,1000,
                21,24,23,
                62,61,
                20,
                19,
                41,40,39,38,37,36,
                18,17,
                48,47,46,45,44,43,42,
                35,34,
                32,31,30,29,28,27,26,25,
                16,15,14,13,12,11,10,
                9,8,7,6,5,4,3,2,1,
            };

            LockFishIds_Brid_RangeCannon = new List<int>
            {
                50,70,71,72,60,64,63,1000,
                21,24,23,
                62,61,
                20,
                19,
                41,40,39,38,37,36,
                18,17,
                48,47,46,45,44,43,42,
                35,34,
                32,31,30,29,28,27,26,25,
                16,15,14,13,12,11,10,
            };

            // The cannon components are fetched once here from the parent Player and its
            // CannonShow, so components added later are not picked up.
            player = GetParent<Player>();
            userCannonComponent = player.CannonShow.GetComponent<UserCanonComponent>();
            lightningComponent = userCannonComponent.LightningCannonComponent;
            doubleCannonComponent = userCannonComponent.DoubleCannonComponent;
            rangeCannonComponent= userCannonComponent.RangeCannonComponent;

            frontSightComponent = player.CannonShow.GetComponent<FrontSightComponent>();
            fishLockComponent = player.GetComponent<FishLockComponent>();
        }

        /// <summary>
        /// Frame counter for auto-lock retries. Auto runs only on frames where the count is a
        /// multiple of 10, and a success resets it to 0. For example, with no valid lock it tries
        /// at 10, and if that fails, again at 20.
        /// </summary>
        long index = 0;
        /// <summary>
        /// Lock mode seen on the previous frame. Comparing it with LockMode detects a mode switch,
        /// which calls ChangeLock, and the return to None, which triggers a one-time cleanup.
        /// </summary>
        ELockMode CurrentLockMode = ELockMode.None;
        public void Update()
        {
            // While in special cannon state nothing runs here, including the per-mode updates and
            // the cleanup.
            if (this.player.InfoInGameUser.IsSpecialCannonState) return;

            if(this.player.InfoInGameUser.LockMode != ELockMode.None)
            {
                if (!player.InfoInGameUser.IsOtherPlayer)
            {
                if (LockedFish != null)
                {
                    // Switching mode with a fish already locked moves that fish to the new mode's
                    // component instead of dropping it.
                    if (CurrentLockMode!= player.InfoInGameUser.LockMode) ChangeLock();

                    // A fish that can no longer be locked from the fire position is released, so
                    // auto-lock below can pick a replacement in the same frame.
                    if (!LockedFish.IsCanLock(userCannonComponent.FirePos)) LockedFish = null;
                }

                // Recorded after the comparison above so a switch triggers ChangeLock only once.
                CurrentLockMode = player.InfoInGameUser.LockMode;

                if (this.player.InfoInGameUser.IsAutoFireOpen)
                {
                    // Auto-lock only runs while auto fire is on and there is no lockable target.
                    if (LockedFish == null || !LockedFish.IsCanLock(userCannonComponent.FirePos))
                    {
                        this.index += 1;
                        if (this.index % 10 == 0)
                            if (Auto()) this.index = 0;
                    }
                }

                // Clicks are ignored while FishInputComponent.Mask is set; the ray only hits the
                // FishLock layer, up to 10000 units away.
                if (Input.GetMouseButtonDown(0) && !Game.Scene.GetComponent<FishInputComponent>().Mask)
                {
                    if (Physics.Raycast(mainCamera.ScreenPointToRay(Input.mousePosition), out RaycastHit hitInfo, 10000f,
                                               1 << LayerMask.NameToLayer("FishLock")))
                    {
                        // The fish is found through the ComponentView on a parent of the hit
                        // collider.
                        Fish fish = hitInfo.collider.GetComponentInParent<ETModel.ComponentView>().Component as Fish;

                        // Only a new fish that reports IsCanLockFish starts the mode component's
                        // lock; the else branch just reassigns the two fields.
                        if (LockedFish != fish && fish.IsCanLockFish)
                        {
                            fishLockComponent.LockedFish = fish;
                            LockedFish = fish;

                            switch (player.InfoInGameUser.LockMode)
                            {
                                case ELockMode.InputLock:
                                    this.frontSightComponent?.StartStar(fish);
                                    break;
                                case ELockMode.LightningLock:
                                    lightningComponent?.StartLock(fish);
                                    break;
                                case ELockMode.DoubleCannonLock:
                                    doubleCannonComponent?.StartLock(fish);
                                    break;
                                case ELockMode.RangeCannonLock:
                                    rangeCannonComponent?.StartLock(fish);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            fishLockComponent.LockedFish = fish;
                            LockedFish = fish;
                        }
                    }
                }
            }
            else
            {
                // For other players the mode is copied directly, and the target comes from
                // LockFishInstanceId in their info rather than from input.
                CurrentLockMode = player.InfoInGameUser.LockMode;
                if (player.InfoInGameUser.LockMode == ELockMode.DoubleCannonLock || player.InfoInGameUser.LockMode == ELockMode.RangeCannonLock)
                {
                    DragonAndTigerCannonLockFishInstanced();
                }
                else
                {
                    SearchLockFishInstanceId();
                }
            }

                // Runs every frame for local and other players so the active mode's component is
                // updated; frontSightComponent is called here without a null check.
                switch (player.InfoInGameUser.LockMode)
                {
                    case ELockMode.None:
                        break;
                    case ELockMode.InputLock:
                        frontSightComponent.Update();
                        break;
                    case ELockMode.LightningLock:
                        lightningComponent?.Update();
                        break;
                    case ELockMode.DoubleCannonLock:
                        doubleCannonComponent?.Update();
                        break;
                    case ELockMode.RangeCannonLock:
                        rangeCannonComponent?.Update();
                        break;
                    default:
                        break;
                }
            }
            else if(CurrentLockMode != ELockMode.None)
            {
                // Reached only on the first frame after LockMode becomes None, because
                // CurrentLockMode is set to None at the end of this block.
                LockedFish = null;
                fishLockComponent.LockedFish = null;
                // Clearing the cached instance id lets DragonAndTigerCannonLockFishInstanced apply
                // the same fish again later.
                this.LockFishInstanceId = 0;

                lightningComponent?.CloseLock();
                this.frontSightComponent?.CloseLock();

                doubleCannonComponent?.CloseLock();
                rangeCannonComponent?.CloseLock();
                CurrentLockMode = ELockMode.None;
            }
        }

        /// <summary>
        /// Closes the three components that don't belong to the current mode and starts the current
        /// one with LockedFish; for None it leaves all components as they are.
        /// </summary>
        public void ChangeLock()
        {
            switch (player.InfoInGameUser.LockMode)
            {
                case ELockMode.None:
                    break;
                case ELockMode.InputLock:
                    lightningComponent?.CloseLock();
                    doubleCannonComponent?.CloseLock();
                    rangeCannonComponent?.CloseLock();

                    this.frontSightComponent?.StartStar(LockedFish);

                    break;
                case ELockMode.LightningLock:
                    this.frontSightComponent?.CloseLock();
                    doubleCannonComponent?.CloseLock();
                    rangeCannonComponent?.CloseLock();

                    lightningComponent?.StartLock(LockedFish);

                    break;
                case ELockMode.DoubleCannonLock:
                    lightningComponent?.CloseLock();
                    frontSightComponent?.CloseLock();
                    rangeCannonComponent?.CloseLock();

                    doubleCannonComponent?.StartLock(LockedFish);
                    break;
                case ELockMode.RangeCannonLock: 
                    lightningComponent?.CloseLock();
                    doubleCannonComponent?.CloseLock();
                    frontSightComponent?.CloseLock();

                    rangeCannonComponent?.StartLock(LockedFish);
                break;
            }
        }

        /// <summary>
        /// 当用户锁定的鱼没有锁时，自动锁定
        /// </summary>
        public bool Auto()
        {
            // Outside Fish_Hw_Game the list is chosen again on every call so a mode switch picks
            // up the right ordering; inside it, the list set in Awake is used.
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene != "Fish_Hw_Game")
            {
                if (player.InfoInGameUser.LockMode == ELockMode.RangeCannonLock) LockFishIds = LockFishIds_Brid_RangeCannon;
                else LockFishIds = LockFishIds_Brid_LightningCannon;
            }

            // Walks the ids in priority order and stops at the first lockable fish. With the
            // lightning list, if no fish returned for id 50 can be locked but one for 70 can, the
            // 70 fish is locked.
            for (int i = 0; i < LockFishIds.Count; i++)
            {
                Fish fish = Game.Scene.GetComponent<FishComponent>().GetLockFish(LockFishIds[i]);
                if (fish != null)
                {
                    if (fish.IsCanLock(userCannonComponent.FirePos))
                    {
                        switch (player.InfoInGameUser.LockMode)
                        {
                            case ELockMode.None:
                                break;
                            case ELockMode.InputLock:
                                frontSightComponent?.StartStar(fish);
                                break;
                            case ELockMode.LightningLock:
                                lightningComponent?.StartLock(fish);
                                break;
                            case ELockMode.DoubleCannonLock:
                                doubleCannonComponent?.StartLock(fish);
                                break;
                            case ELockMode.RangeCannonLock:
                                rangeCannonComponent?.StartLock(fish);
                                break;
                            default:
                                break;
                        }

                        fishLockComponent.LockedFish = fish;
                        LockedFish = fish;
                        return true;
                    }
                }
            }

            // On false, Update leaves index counting, so the next attempt comes ten frames later.
            return false;
        }

        /// <summary>
        /// Instance id last applied for another player's double or range cannon lock. It is set
        /// only on success, so an id with no matching or lockable fish is retried every frame.
        /// </summary>
        long LockFishInstanceId = 0;
        /// <summary>
        /// Locks another player's double or range cannon onto the fish matching their instance id,
        /// once per new id.
        /// </summary>
        private void DragonAndTigerCannonLockFishInstanced()
        {
            if (player.InfoInGameUser.LockFishInstanceId != 0 && this.LockFishInstanceId != player.InfoInGameUser.LockFishInstanceId)
            {
                Fish fish = Game.Scene.GetComponent<FishComponent>().GetActiveFish(player.InfoInGameUser.LockFishInstanceId);
                if (fish != null)
                {
                    if (fish.IsCanLock(userCannonComponent.FirePos))
                    {
                        switch (player.InfoInGameUser.LockMode)
                        {
                            case ELockMode.DoubleCannonLock:
                                doubleCannonComponent?.StartLock(fish);
                                break;
                            case ELockMode.RangeCannonLock:
                                rangeCannonComponent?.StartLock(fish);
                                break;
                        }

                        fishLockComponent.LockedFish = fish;
                        LockedFish = fish;
                        this.LockFishInstanceId = player.InfoInGameUser.LockFishInstanceId;
                    }
                }
            }
        }

        /// <summary>
        /// Used for other players in input or lightning mode. It only looks up a fish while none is
        /// locked, so a new instance id is ignored until the current lock is cleared, for example
        /// by UpdateOtherLockFish.
        /// </summary>
        private void SearchLockFishInstanceId()
        {
            if (LockedFish == null && player.InfoInGameUser.LockFishInstanceId != 0)
            {
                Fish fish = Game.Scene.GetComponent<FishComponent>().GetActiveFish(player.InfoInGameUser.LockFishInstanceId);
                if (fish != null)
                {
                    if (fish.IsCanLock(userCannonComponent.FirePos))
                    {
                        switch (player.InfoInGameUser.LockMode)
                        {
                            case ELockMode.InputLock:
                                this.frontSightComponent?.StartStar(fish);
                                break;
                            case ELockMode.LightningLock:
                                lightningComponent?.StartLock(fish);
                                break;
                        }

                        fishLockComponent.LockedFish = fish;
                        LockedFish = fish;
                    }
                }
            }
        }

        /// <summary>
        /// Applies another player's shot: it refreshes the locked fish from their instance id when
        /// that fish can be locked, then aims and fires the double or range cannon.
        /// </summary>
        public void UpdateOtherPlayeHitLockFish(ELockMode lockMode)
        {
            Fish fish = Game.Scene.GetComponent<FishComponent>().GetActiveFish(player.InfoInGameUser.LockFishInstanceId);
            if (fish!= null)
            {
                if (fish.IsCanLock(userCannonComponent.FirePos))
                {
                    fishLockComponent.LockedFish = fish;
                    LockedFish = fish;
                }
            }

            switch (lockMode)
            {
                case ELockMode.DoubleCannonLock:
                    doubleCannonComponent?.OtherPlayerFireUpdatePaoDir();
                    doubleCannonComponent?.Fire();
                    break;
                case ELockMode.RangeCannonLock:
                    // Range cannon direction is refreshed only when the instance id differs from
                    // the one already applied by DragonAndTigerCannonLockFishInstanced.
                    if(LockFishInstanceId != player.InfoInGameUser.LockFishInstanceId)
                    {
                        rangeCannonComponent?.OtherPlayerFireUpdatePaoDir();
                    }
                    rangeCannonComponent?.Fire();
                    break;
            }
        }

        /// <summary>
        /// Drops another player's lock. The input or lightning component is closed only when the
        /// reported instance id is 0; otherwise, with LockedFish now null, SearchLockFishInstanceId
        /// can pick up the new fish on a later frame.
        /// </summary>
        public void UpdateOtherLockFish(ELockMode lockMode)
        {
            LockedFish = null;
            fishLockComponent.LockedFish = null;

            if (player.InfoInGameUser.LockFishInstanceId == 0)
            {
                switch (lockMode)
                {
                    case ELockMode.InputLock:
                        this.frontSightComponent?.CloseLock();
                        break;
                    case ELockMode.LightningLock:
                        lightningComponent?.CloseLock();
                        break;
                }
            }
        }

        /// <summary>
        /// Clears the lock and closes all four components, but unlike the None branch in Update it
        /// leaves CurrentLockMode unchanged.
        /// </summary>
        public void CloseLock()
        {
            LockedFish = null;
            this.fishLockComponent.LockedFish = null;
            this.LockFishInstanceId = 0;

            this.frontSightComponent?.CloseLock();
            this.lightningComponent?.CloseLock();
            this.doubleCannonComponent?.CloseLock();
            this.rangeCannonComponent?.CloseLock();
        }
    }
}
