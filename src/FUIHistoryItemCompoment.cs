/*
 * Shows one ball in the round history. SetData picks a ball image from the entry's key and
 * switches the state controller. Page 0 hides the item, page 1 shows it and page 2 marks an entry
 * whose value is positive. Create wraps the FairyGUI object, and Awake starts the item hidden.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIHistoryItemCompomentAwakeSystem : AwakeSystem<FUIHistoryItemCompoment>
    {
        public override void Awake(FUIHistoryItemCompoment self)
        {
            self.Awake();
        }
    }

    public class FUIHistoryItemCompoment : Component
    {
        private FUIHistoryItem historyItem;

        public static FUIHistoryItemCompoment Create(FairyGUI.GObject gObject, Component parent)
        {
            FUIHistoryItem item = FUIHistoryItem.Create(gObject);
            item.Parent = parent;
            return item.AddComponent<FUIHistoryItemCompoment>();
        }

        public void Awake()
        {
            historyItem = GetParent<FUIHistoryItem>();
            Hide();
        }

        public Vector3 GetPos()
        {
            return historyItem.self.position;
        }

        public void Hide()
        {
            SetState(0);
        }

        public void Show()
        {
            SetState(1);
        }

        public void HideNum()
        {
            historyItem.bet.visible = false;
        }

        public void ShowNum()
        {
            historyItem.bet.visible = true;
        }

        public void SetData(NKNV info)
        {
            string num = "";
            // Positive even keys get a leading zero, so key 4 loads qiu_04 and key 12 loads
            // qiu_012, while key 3 loads qiu_3.
            if (info.Key > 0 && info.Key % 2 == 0)
            {
                num = "0" + info.Key;
            }
            else
            {
                num = info.Key.ToString();
            }

            historyItem.bet.url = "ui://mmjl@MmjlGame/qiu_" + num;
            // The item is set to shown first, then raised to page 2 when Value is positive.
            SetState(1);
            if (info.Value > 0)
            {
                SetState(2);
            }
        }

        private void SetState(int index)
        {
            historyItem.StateControl.selectedIndex = index;
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            // Also disposes the wrapping FUIHistoryItem entity.
            historyItem.Dispose();
            historyItem = null;
        }
    }
}
