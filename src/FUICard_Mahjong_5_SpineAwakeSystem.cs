/*
 * When ET creates a FUICard_Mahjong_5_Spine with a GObject argument, this Awake system forwards
 * that object to the component's own Awake method.
 */
using System.Numerics;
using UnityEngine;
using ETModel;
using DG.Tweening;
using FairyGUI;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;
using Vector4 = UnityEngine.Vector4;
using Quaternion = UnityEngine.Quaternion;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_5_SpineAwakeSystem : AwakeSystem<FUICard_Mahjong_5_Spine, GObject>
	{
		public override void Awake(FUICard_Mahjong_5_Spine self, GObject go)
		{
			self.Awake(go);
		}
	}
}
