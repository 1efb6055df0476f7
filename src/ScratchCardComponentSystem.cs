/*
 * Registers the scratch card's lifecycle hooks. Awake forwards to ScratchCardComponent.Awake to
 * build the view, and Change forwards to Init to hide it and wire the click.
 */
using ETModel;
using System;
using UnityEngine;
using Random = System.Random;

namespace ETHotfix
{
    [ObjectSystem]
    public class ScratchCardComponentAwakeSystem : AwakeSystem<ScratchCardComponent>
    {
        public override void Awake(ScratchCardComponent self)
        {
            self.Awake();
        }
    }

    [ObjectSystem]
    public class ScratchCardComponentChangeSystem : ChangeSystem<ScratchCardComponent>
    {
        public override void Change(ScratchCardComponent self)
        {
            self.Init();
        }
    }
}
