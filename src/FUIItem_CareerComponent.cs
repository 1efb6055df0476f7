/*
 * Fills one row of a career statistics list with a translated title, a formatted number and a
 * given width. GetFromPool takes a pooled view for the list cell, hangs it under the given
 * component, and gets the pooled component for that view; Awake keeps that view as the item it
 * writes to.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_CareerComponentAwakeSystem : AwakeSystem<FUIItem_CareerComponent>
    {
        public override void Awake(FUIItem_CareerComponent self)
        {
            self.Awake();
        }
    }

    public class FUIItem_CareerComponent : ItemPoolComponent<FUIItem_CareerComponent>
    {
        private FUIItem_Career item;

        public void Awake()
        {
            item = GetParent<FUIItem_Career>();
        }

        public static FUIItem_CareerComponent GetFromPool(GObject gObject, Component parent)
        {
            FUIItem_Career item = FUIItem_Career.GetFromPool(gObject);
            item.Parent = parent;
            return GetFromPool(item);
        }

        /// <summary>
        /// content is a language key. A goldFormat of 0 gives comma grouping and any other value
        /// gives the abbreviated form. width overrides the view's width each time a cell is reused.
        /// </summary>
        public void SetData(string content, long num, int width, int goldFormat)
        {
            item.title.text = LanguageComponent.Instance.GetString(content);
            if (goldFormat == 0)
            {
                item.value.text = GoldHelper.ToCommasNumber(num);
            }
            else
            {
                item.value.text = GoldHelper.ToAbbreviationNumber(num, true);
            }
            item.self.width = width;
        }
        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
        }
    }
}
