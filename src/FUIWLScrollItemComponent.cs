/*
 * Drives one symbol cell of a slot reel by wrapping a pooled FUIWL_SlotsScrollItem, exposing its
 * vertical position for the column to move, swapping its icon by symbol number and starting or
 * stopping win effects. Awake must bind scrollItem before any other member is used.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWLScrollItemComponentAwakeSystem : AwakeSystem<FUIWLScrollItemComponent>
	{
		public override void Awake(FUIWLScrollItemComponent self)
		{
			self.Awake();
		}
	}
	
	public class FUIWLScrollItemComponent : ItemPoolComponent<FUIWLScrollItemComponent>
	{
		public FUIWL_SlotsScrollItem scrollItem;

		public GComponent self
		{
			get { return scrollItem.self; }
		}

		public float Y
		{
			get { return scrollItem.self.y; }
			set { scrollItem.self.y = value; }
		}
		
		private E_WL_CardType cardType;

		public void Awake()
		{
			scrollItem = GetParent<FUIWL_SlotsScrollItem>();
			// With this false, the win effect and the icon animation follow Unity's time scale.
			scrollItem.win.ignoreEngineTimeScale = false;
			scrollItem.iconNew.ignoreEngineTimeScale = false;
		}

		public static FUIWLScrollItemComponent GetFromPool(GObject obj, Component parent)
		{
			FUIWL_SlotsScrollItem item = FUIWL_SlotsScrollItem.GetFromPool(obj);
			item.Parent = parent;
			return GetFromPool(item);
		}

		public void SetData(int index)
		{
			// The symbol number is cast to the enum, and the enum's name forms the icon resource
			// path. The clip is then parked on frame 0 until PlayWin starts it.
			cardType = (E_WL_CardType) index;
			scrollItem.iconNew.url = "ui://Slots_WL@WLGame_NoCompression/" + cardType;
			scrollItem.iconNew.movieClip.playing = false;
			scrollItem.iconNew.movieClip.frame = 0;
		}

		public void StopWin()
		{
			scrollItem.iconNew.movieClip.playing = false;
			scrollItem.iconNew.movieClip.frame = 0;
			scrollItem.win.Stop();
			scrollItem.iconNew.scale = Vector2.one;
		}

		public void PlayWin()
		{
			scrollItem.iconNew.movieClip.playing = true;
			// The icon always animates, but the win effect plays only for symbol values below 12,
			// excluding card_HongBao.
			if ((int) cardType < 12 && cardType != E_WL_CardType.card_HongBao)
			{
				scrollItem.win.Play();
			}
		}

		public Vector2 TransformPoint(GObject gObject)
		{
			return scrollItem.GObject.TransformPoint(Vector2.zero, gObject);
		}
		public override void Dispose()
		{
			if (IsDisposed)
				return;
			base.Dispose();
			scrollItem.Dispose();
			scrollItem = null;
		}
	}
}
