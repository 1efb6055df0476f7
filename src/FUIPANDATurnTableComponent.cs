/*
 * Shows the free-game wheel window, which has a small and a big wheel. SetData fills the small
 * wheel's multiplier labels and the big wheel's free-game count labels from the tables for the
 * scatter count, resets rotation and shows the window. One click on the wheel button requests the
 * free-game count through SlotsPANDAHelper. StartRun then spins both wheels to the matching
 * segments; when the transition ends, it reports the count to the main FSM and hides.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPANDATurnTableComponentAwakeSystem : AwakeSystem<FUIPANDATurnTableComponent>
    {
        public override void Awake(FUIPANDATurnTableComponent self)
        {
            self.Awake();
        }
    }
    public class FUIPANDATurnTableComponent : WindowComponent
    {
        private FUIPANDATurnTable fuiTurnTable;
        private bool isHaveClick = false;
        /// <summary>
        /// Collects labels by group in child order, so label i matches entry i of the tables in
        /// SetData. CreateView must run first because the loops read fuiTurnTable.
        /// </summary>
        public void Awake()
        {
            CreateView();
            ScaterText = new List<GTextField>();
            FreeGameText = new List<GTextField>();
            for (int i = 0; i < fuiTurnTable.small_TurnTable.self.numChildren; i++)
            {
                if (fuiTurnTable.small_TurnTable.self.GetChildAt(i).group == fuiTurnTable.small_TurnTable.scaterText)
                {
                    ScaterText.Add((GTextField)fuiTurnTable.small_TurnTable.self.GetChildAt(i));
                }
            }
            for (int i = 0; i < fuiTurnTable.big_TurnTable.self.numChildren; i++)
            {
                if (fuiTurnTable.big_TurnTable.self.GetChildAt(i).group == fuiTurnTable.big_TurnTable.freeGameText)
                {
                    FreeGameText.Add((GTextField)fuiTurnTable.big_TurnTable.self.GetChildAt(i));
                }
            }
            fuiTurnTable.Btn_ZhuanPan.onClick.Add(OnClickBegin);
        }
        private void CreateView()
        {
            FUIComponent component = Game.Scene.GetComponent<FUIComponent>();

            //第一次使用创建界面
            fuiTurnTable = FUIPANDATurnTable.CreateInstance();
            fuiTurnTable.Name = "PANDATurnTable";
            fuiTurnTable.MakeFullScreenAndCenter();
            Window = fuiTurnTable.AddComponent<FUIWindowComponent>();
            component.Add(fuiTurnTable, false);
        }

        List<GTextField> ScaterText;
        List<GTextField> FreeGameText;
        /// <summary>
        /// Both dictionaries must contain ScaterCount, and no list may be longer than its label
        /// list. Resetting isHaveClick allows one click per showing.
        /// </summary>
        public void SetData(int ScaterCount)
        {
            MusicSoundComponent.Instance.PlaySound("sound_panda_turntable_show");
            isHaveClick = false;
            fuiTurnTable.small_TurnTable.self.rotation = 0;
            fuiTurnTable.big_TurnTable.self.rotation = 0;
            List<int> ScaterTimes = SlotsPANDAHelper.ScaterTimes_Dic[ScaterCount];
            List<int> FreeGameTimes = SlotsPANDAHelper.FreeGameTimes_Dic[ScaterCount];
            for (int i = 0; i < ScaterTimes.Count; i++)
            {
                ScaterText[i].text = "x" + ScaterTimes[i].ToString();
            }
            for (int i = 0; i < FreeGameTimes.Count; i++)
            {
                FreeGameText[i].text = FreeGameTimes[i].ToString();
            }
            Show();
        }

        private void OnClickBegin()
        {
            // Repeated clicks send only one request until SetData runs again.
            if (!isHaveClick)
            {
                MusicSoundComponent.Instance.PlaySound("sound_panda_turntable_begin");
                isHaveClick = true;
                SlotsPANDAHelper.RequestFreeGameCountAsync().Coroutine();
            }
        }
        int FreeGameNum;
        public void StartRun(int ScaterCount, int FreeGameNum)
        {
            this.FreeGameNum = FreeGameNum;
            int small = 0;
            int big = 0;
            // Only the last pair returned is kept.
            foreach (var item in SlotsPANDAHelper.CalculateFreeGameTurnTable(ScaterCount, FreeGameNum))
            {
                small = item.Key;
                big = item.Value;
            }

            // Small segments are 120° apart with a 60° offset, plus five full turns: small 1 gives
            // 120+60+1800 = 1980. The big wheel turns the other way in 90° steps: big 2 gives
            // -180-1800 = -1980.
            float angle_small = small * 120 + 60 + 360 * 5;
            float angle_big = big * -90 - 360 * 5;

            fuiTurnTable.xuanzhuan.SetValue("smallValue", angle_small);
            fuiTurnTable.xuanzhuan.SetValue("bigValue", angle_big);
            fuiTurnTable.xuanzhuan.Play(() =>
            {
                TurnTableStop();
            });
            // The stop sound plays after 4 s, regardless of when the transition ends.
            DelayPlaySound().Coroutine();
        }

        private async ETVoid DelayPlaySound()
        {
            await TimerComponent.Instance.WaitAsync(4000);
            MusicSoundComponent.Instance.PlaySound("sound_panda_turntable_stop");
        }

        private void TurnTableStop()
        {
            // Reports the FreeGameNum stored by StartRun.
            Game.Scene.GetComponent<FUIPANDAMainComponent>().FSMComponent.FreeGameTurnTableFinish(FreeGameNum);
            Hide();
        }
        public override void Dispose()
        {

            if (this.IsDisposed)
                return;
            base.Dispose();
            fuiTurnTable.Dispose();
            fuiTurnTable = null;
        }
    }
}
