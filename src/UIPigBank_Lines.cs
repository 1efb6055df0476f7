/*
 * Collects the children that belong to the view's Lines_Group into a list, in child order. PlayWin
 * hides every other line and then blinks the chosen one twice, 300 ms per phase. Because each pass
 * ends visible, the line stays shown when it finishes. StopPlay hides all lines.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using System.Threading;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPigBank_LinesComponentAwakeSystem : AwakeSystem<FUIPigBank_LinesComponent, FUIPigBank_Lines>   // 定义方法 AwakeSystem new处理
    {
        public override void Awake(FUIPigBank_LinesComponent self, FUIPigBank_Lines a)
        {
            self.Awake(a);
        }
    }

    public class FUIPigBank_LinesComponent : Component
    {
        private FUIPigBank_Lines PigBank_Lines;
        /// <summary>
        /// Indices follow child order among group members only, so PlayWin's index counts only
        /// lines.
        /// </summary>
        private List<GObject> Lines;

        public void Awake(FUIPigBank_Lines lines)
        {
            this.PigBank_Lines = lines;
            this.Lines = new List<GObject>();
            for (int i = 0; i < PigBank_Lines.self.numChildren; i++)
            {
                if (PigBank_Lines.self.GetChildAt(i).group == PigBank_Lines.Lines_Group)
                {
                    Lines.Add(PigBank_Lines.self.GetChildAt(i));
                }
            }
        }

       
        public async ETVoid PlayWin(int index, CancellationToken cancellationToken)
        {
            for (int i = 0; i < Lines.Count; i++)
            {
                if (i != index)
                    Lines[i].visible = false;
            }

            // Each pass shows, waits, hides, waits and shows again, about 1200 ms in all; the
            // token can cut the waits short.
            for (int i = 0; i < 2; i++)
            {
                Lines[index].visible = true;
                await SlotsHelper.Wait(300, cancellationToken);
                Lines[index].visible = false;
                await SlotsHelper.Wait(300, cancellationToken);
                Lines[index].visible = true;
            }
        }

        public void StopPlay()
        {
            // Hides every line, including one left visible by PlayWin.
            for (int i = 0; i < Lines.Count; i++)
            {
                Lines[i].visible = false;
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
                return;

            base.Dispose();
            // The line objects are disposed after base disposal.
            for (int i = 0; i < Lines.Count; i++)
            {
                Lines[i].Dispose();
            }
            Lines = null;
        }
    }
}
