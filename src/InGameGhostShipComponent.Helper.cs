/*
 * Holds one ghost-ship spawn lane: its y height and its lane index.
 */
using ETModel;
using UnityEngine;
using UnityEngine.Networking;
using DG.Tweening;
using System;
using Spine.Unity;

namespace ETHotfix
{
    public class ShipInfo
    {
        public int Y;
        public int Index;
    }
}
