/*
 * Clicking an item in the choice list sends a switch request numbered by that item's title, and
 * Init selects the list item for a given 1-based type.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPAMAN_JackPotChoseComponentAwakeSystem : AwakeSystem<FUIPAMAN_JackPotChoseComponent, FUIPAMAN_JackPotChose>
    {
        public override void Awake(FUIPAMAN_JackPotChoseComponent self, FUIPAMAN_JackPotChose PAMAN_JackPotChose)
        {
            self.Awake(PAMAN_JackPotChose);
        }
    }
    public class FUIPAMAN_JackPotChoseComponent : Component
    {
        private FUIPAMAN_JackPotChose fuiPAMAN_JackPotChose;
        public void Awake(FUIPAMAN_JackPotChose PAMAN_JackPotChose)
        {
            fuiPAMAN_JackPotChose = PAMAN_JackPotChose;
            fuiPAMAN_JackPotChose.list.onClickItem.Add(OnClickItem);
        }

        public void Init(int type)
        {
            // Type 1 selects index 0, so types are 1-based.
            fuiPAMAN_JackPotChose.list.selectedIndex = type - 1;
        }
        private void OnClickItem(EventContext context)
        {
            // The item title is parsed as an integer, and the request runs without being awaited.
            Card_PAMANHelper.RequestSwitchGourdAsync(System.Convert.ToInt32(((GButton)context.data).title)).Coroutine();
        }
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            fuiPAMAN_JackPotChose.Dispose();
            fuiPAMAN_JackPotChose = null;
        }
    }
}
