/*
 * Wraps one pooled reel cell view and controls its icon: SetData shows a card type as a still
 * first frame, SetScrollCard swaps in a numbered image while spinning, and PlayFa, PlayWin and
 * StopWin start and stop the icon's movie clip. Instances should come from GetFromPool, because
 * Awake reads its parent as the cell view. The owning column moves the cell through Y and hides or
 * shows its mask through SetMask.
 */
using System;
using ETModel;
using FairyGUI;


namespace ETHotfix
{
    [ObjectSystem]
    public class FUIFFFScrollItemComponentAwakeSystem : AwakeSystem<FUIFFFScrollItemComponent>
    {
        public override void Awake(FUIFFFScrollItemComponent self)
        {
            self.Awake();
        }
    }

    public class FUIFFFScrollItemComponent : ItemPoolComponent<FUIFFFScrollItemComponent>
    {
        private FUIFFF_SlotsScrollItem scrollItem;
        public E_FFF_CardType cardType;
        /// <summary>
        /// Exposes the underlying FairyGUI component so callers can tween it directly.
        /// </summary>
        public GComponent self { get { return scrollItem.self; } }

        public float Y
        {
            get { return scrollItem.self.y; }
            set { scrollItem.self.y = value; }
        }

        /// <summary>
        /// True only for card_Fa_Gold; the column and PlayWin use it to choose special handling.
        /// </summary>
        public bool IsFa
        {
            get { return cardType == E_FFF_CardType.card_Fa_Gold; }
        }

        public void Awake()
        {
            // Requires the parent to be a FUIFFF_SlotsScrollItem; GetFromPool sets this up by
            // attaching the component to such a view.
            scrollItem = this.GetParent<FUIFFF_SlotsScrollItem>();
            // With this false the clip follows the engine time scale, so global speed changes also
            // speed up or slow this animation.
            scrollItem.iconNew.movieClip.ignoreEngineTimeScale = false;
        }

        /// <summary>
        /// Takes a cell view from its pool, parents it to the given component, then takes this
        /// component from its own pool attached to that view.
        /// </summary>
        public static FUIFFFScrollItemComponent GetFromPool(GObject obj, Component parent)
        {
            FUIFFF_SlotsScrollItem scrollItem = FUIFFF_SlotsScrollItem.GetFromPool(obj);
            scrollItem.Parent = parent;
            return ItemPoolComponent<FUIFFFScrollItemComponent>.GetFromPool(scrollItem);
        }

        public void SetData(int index)
        {
            // The int is cast straight to the enum, so callers must pass a valid E_FFF_CardType
            // value; the enum name becomes the resource name in the URL.
            this.cardType = (E_FFF_CardType)index;
            scrollItem.iconNew.url = @"ui://Slots_FFF@FFFGame_NoCompression/" + this.cardType.ToString();
            // Stops and rewinds so the new card shows its first frame as a still image.
            scrollItem.iconNew.movieClip.playing = false;
            scrollItem.iconNew.movieClip.frame = 0;
        }

        public void SetScrollCard(int index)
        {
            // cardType is not changed here, so IsFa still reflects the last SetData.
            scrollItem.iconNew.url = @"ui://Slots_FFF@FFFGame/dh_" + $"{index}";
        }

        public async ETVoid PlayFa()
        {
            // Waits 300 ms, the same length as the column's 0.3 s settle tween, before swapping in
            // the animation and sound.
            await SlotsHelper.Wait(300);
            scrollItem.iconNew.url = @"ui://Slots_FFF@FFFGame_NoCompression/card_Fa_Gold_1";
            // Plays from frame 1 to the last frame (-1) once, ending on frame 0.
            scrollItem.iconNew.movieClip.SetPlaySettings(1, -1, 1, 0);
            scrollItem.iconNew.movieClip.playing = true;
            MusicSoundComponent.Instance.PlaySound("sound_fff_ScrollToFa");
        }

        public void StopWin()
        {
            scrollItem.iconNew.movieClip.playing = false;
            scrollItem.iconNew.movieClip.frame = 0;
        }

        public void PlayWin()
        {
            // A Fa cell may still hold the one-shot resource set by PlayFa, so its base card
            // resource is restored before the win loop.
            if (IsFa)
            {
                scrollItem.iconNew.url = @"ui://Slots_FFF@FFFGame_NoCompression/" + this.cardType.ToString();
            }
            // A repeat count of 0 loops the clip until StopWin stops and rewinds it.
            scrollItem.iconNew.movieClip.SetPlaySettings(1, -1, 0, 0);
            scrollItem.iconNew.movieClip.playing = true;
        }

        public void SetMask(bool isMask)
        {
            scrollItem.mask.visible = isMask;
        }

        public override void Dispose()
        {
            // Repeat calls do nothing; the wrapped cell view is disposed after the base component.
            if (this.IsDisposed) return;
            base.Dispose();
            scrollItem.Dispose();
            scrollItem = null;
            
        }
    }
}
