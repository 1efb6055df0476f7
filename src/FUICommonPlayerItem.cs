/*
 * Wraps a player entry component, binding its NameColor controller, its playerName text and its
 * iconButton child, which it wraps as an FUIBtn_Icon. It has no package constants, so it is only
 * built from an existing GObject through Create or GetFromPool. Its Dispose also disposes the
 * nested icon button wrapper.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICommonPlayerItemAwakeSystem : AwakeSystem<FUICommonPlayerItem, GObject>
	{
		public override void Awake(FUICommonPlayerItem self, GObject go)
		{
           self.Awake(go);
        }
	}

	public sealed class FUICommonPlayerItem : FUI
	{
		public GComponent self;
		public Controller NameColor;
		public FUIBtn_Icon iconButton;
		public GTextField playerName;

		public static FUICommonPlayerItem Create(GObject go)
		{
			return ComponentFactory.Create<FUICommonPlayerItem, GObject>(go, false);
		}

		public static FUICommonPlayerItem GetFromPool(GObject go)
		{
			FUICommonPlayerItem ui = GObjectHelper.Get<FUICommonPlayerItem>(go);
			if (ui == null)
			{
				ui = FUICommonPlayerItem.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}
			GObject = go;
			
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}

			self = (GComponent)go;
			GObjectHelper.Add(self, this);

			GComponent goCom = go.asCom;
			if(goCom != null)
			{
				NameColor = goCom.GetController("NameColor");
				// FUIBtn_Icon.Create makes a wrapper owned by this item, which is why Dispose
				// calls iconButton.Dispose.
				iconButton = FUIBtn_Icon.Create(goCom.GetChild("iconButton"));
				playerName = (GTextField)goCom.GetChild("playerName");
			}
		}

		public override void Dispose()
		{
			if(IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			NameColor = null;
			iconButton.Dispose();
			iconButton = null;
			playerName = null;
		}
	}
}
