/*
 * Renders one choice in an avatar-frame picker by drawing the frame for its id around the local
 * user's own avatar. On a change event it reports its frame id to the icon-select window's frame
 * component. SetData stores the id that OnClickItem later sends.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_IconFrame_SelectComponentAwakeSystem : AwakeSystem<FUIItem_IconFrame_SelectComponent>
    {
        public override void Awake(FUIItem_IconFrame_SelectComponent self)
        {
            self.Awake();
        }
    }
    public class FUIItem_IconFrame_SelectComponent : ItemPoolComponent<FUIItem_IconFrame_SelectComponent>
    {
        private FUIItem_IconFrame_Select item;
        public int FrameId;
        public void Awake()
        {
            item = GetParent<FUIItem_IconFrame_Select>();
            item.self.onChanged.Add(OnClickItem);
        }
        public static FUIItem_IconFrame_SelectComponent GetFromPool(GObject gObject, Component parent)
        {
            FUIItem_IconFrame_Select item = FUIItem_IconFrame_Select.GetFromPool(gObject);
            item.Parent = parent;
            return GetFromPool(item);
        }
        public void SetData(int id)
        {
            FrameId = id;
            item.iconKuang.url = PlayerHelper.GetPlayerIconKuang(id);
            if (UserInfoComponent.Instance.UserInfo.SPic.Equals(UserInfoComponent.Instance.UserInfo.NPlayerId.ToString()))
            {
                PhotoManagerComponent.Instance.GetPhoto(UserInfoComponent.Instance.UserInfo.NPlayerId, item.playerIcon.playerIcon);
            }
            else
            {
                item.playerIcon.playerIcon.url = PlayerHelper.GetIcon(UserInfoComponent.Instance.UserInfo.SPic);
            }
            item.Name = FrameId.ToString();
        }

        private void OnClickItem()
        {
            Game.Scene.GetComponent<FUIPlayerIconSelectComponent>().IconFrameSelectComponent.SetFrameId(FrameId);
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
        }
    }
}
