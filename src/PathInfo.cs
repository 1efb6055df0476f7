/*
 * Data for one swim path: id, points, speed, duration and direction type.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public class PathInfo
	{
		public int PathId;
		public IEnumerable<Vector3> Path;
		public int Speed;
		public float Duration;
		public EPathDirectionType DirectionType;
	}
}
