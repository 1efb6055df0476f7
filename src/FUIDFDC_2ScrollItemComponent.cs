/*
 * Wraps one pooled reel cell and drives, for the column that owns it, the cell's icon loader,
 * background loader, win and men transitions and vertical position. SetData stores the card type
 * that later decides whether PlayWin and StopWin act. SetIcon and SetIcon_NoCompression swap only
 * the picture and leave that stored type unchanged.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// DFDC2
	/// </summary>
	[ObjectSystem]
    public class FUIDFDC_2ScrollItemComponentAwakeSystem : AwakeSystem<FUIDFDC_2ScrollItemComponent>
    {
        public override void Awake(FUIDFDC_2ScrollItemComponent self)
        {
			self.Awake();
		}
    }

	public class FUIDFDC_2ScrollItemComponent : ItemPoolComponent<FUIDFDC_2ScrollItemComponent>
	{
		private FUIDFDC_2SlotsScrollItem scrollItem;

		public GComponent self => scrollItem.self;

	
		public void Awake()
		{
			// The component sits under a FUIDFDC_2SlotsScrollItem, so every later call reaches the
			// FairyGUI objects through this parent.
			scrollItem = GetParent<FUIDFDC_2SlotsScrollItem>();
			scrollItem.win.ignoreEngineTimeScale = false;
		}

		private E_DFDC_2CardType cardType;
		public static FUIDFDC_2ScrollItemComponent GetFromPool(GObject obj, Component parent)
		{
			// The view wrapper is taken from its own pool and parented to the caller before the
			// component pool is asked for an instance tied to it.
			FUIDFDC_2SlotsScrollItem slotsScrollItem = FUIDFDC_2SlotsScrollItem.GetFromPool(obj);
			slotsScrollItem.Parent = parent;
			
			return GetFromPool(slotsScrollItem);
		}

		public void SetData(int index)
		{
			// The integer is cast straight to E_DFDC_2CardType, and the enum name is used as the
			// asset name in the NoCompression package.
			cardType = (E_DFDC_2CardType)index;
			scrollItem.iconNew.url = "ui://Slots_DFDC_2@DFDC_2Game_NoCompression/" + cardType.ToString();

			if (cardType == E_DFDC_2CardType.card_fenghuang_up || cardType == E_DFDC_2CardType.card_gui_up||cardType==E_DFDC_2CardType.card_laohu_up||cardType==E_DFDC_2CardType.card_long_up)
			{ 
				
				scrollItem.di.visible = true;
				// For the four _up card types, the same integer is cast to EDFDC_2ItemBg to name
				// the background asset.
				scrollItem.di.url = "ui://Slots_DFDC_2@DFDC_2Game_NoCompression/" + ((EDFDC_2ItemBg)index).ToString();
			}
			else
			{
				scrollItem.di.visible = false;
			}
		}

		public void SetIcon(string str)
		{
			scrollItem.iconNew.url = "ui://Slots_DFDC_2@DFDC_2Game/" + str;
		}
		public void SetIcon_NoCompression(string str)
		{
			scrollItem.iconNew.url = "ui://Slots_DFDC_2@DFDC_2Game_NoCompression/" + str;
		}

		public void PlayMovie()
		{
			// Assumes the loaded icon is a component whose child n0 is a movie clip; the clip is
			// restarted from frame 0 and set playing.
			scrollItem.iconNew.component.GetChild("n0").asMovieClip.ignoreEngineTimeScale = false;
			scrollItem.iconNew.component.GetChild("n0").asMovieClip.SetPlaySettings(0, -1, 0, 0);
			scrollItem.iconNew.component.GetChild("n0").asMovieClip.playing = true;
		}
		

		public GLoader Icon => scrollItem.iconNew;

		public float Y
		{
			get => scrollItem.self.y;
			set => scrollItem.self.y = value;
		}

		public Vector2 TransformPoint(GObject gObject)
		{
			return scrollItem.GObject.TransformPoint(Vector2.zero, gObject);
		}

		public void PlayWin()
		{
			// The check uses the type from the last SetData, so an icon replaced through SetIcon
			// still follows its earlier type.
			if (cardType == E_DFDC_2CardType.card_fubianfu||cardType==E_DFDC_2CardType.card_gongluo)
			{
				return;
			}
			scrollItem.win.Play();
		}

		public void StopWin()
		{
			if (cardType == E_DFDC_2CardType.card_fubianfu || cardType == E_DFDC_2CardType.card_gongluo)
			{
				return;
			}
			scrollItem.win.Stop();
			scrollItem.iconNew.visible = true;
		}

		public void PlayMen()
		{
			scrollItem.men.Play();
		}

		public void StopMen()
		{
			scrollItem.men.Stop();
		}
		

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			scrollItem.Dispose();
			scrollItem = null;
		}
	}
}
