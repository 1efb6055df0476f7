/*
 * Passes the GObject given at creation to FUIPigBank_Lines.Awake so that the instance can bind
 * itself.
 */
using System;
using UnityEngine;
using ETModel;
using FairyGUI;
using Random = UnityEngine.Random;
using DG.Tweening;
using Object = System.Object;
using Sequence = DG.Tweening.Sequence;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIPigBank_LinesAwakeSystem : AwakeSystem<FUIPigBank_Lines, GObject>
	{
		public override void Awake(FUIPigBank_Lines self, GObject go)
		{
			self.Awake(go);
		}
	}
}
