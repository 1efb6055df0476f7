/*
 * Two plain data holders for bullet state. One holds a single moving bullet's speed, start point,
 * owner seat, target fish and last position. The other holds a range bullet's target, aim point,
 * owner seat and the fish it hit, both as objects and as ids.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public class InfoDoubeBulletMove
	{
		public int pb;
		public float Speed { get; set; }
		public Vector3 StartLocalPos { get; set; }
		public bool IsOtherPlayer { get; set; }
		public EPlayerPosition StartPlayerPos { get; set; }
		public Fish Target { get; set; }
		public Vector3 LastPos { get; set; }
	}

    public class InfoRangeBulletInfo
    {
		public int pb;
        public Fish Target { get; set; }
        public Vector3 TargetFishPos { get; set; }
        public bool IsOtherPlayer { get; set; }
        public EPlayerPosition StartPlayerPos { get; set; }
        public List<Fish> HitFish { get; set; }
        public List<long> HitFish_Id { get; set; }
    }

}
