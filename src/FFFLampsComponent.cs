/*
 * Drives the win-line lamps on both sides of the reels and the per-line win labels. Awake sorts
 * the children of the main view's Center into left lamps, right lamps and line labels by their
 * group, and the nine-entry lines list maps each lamp position to a line number. Single-line,
 * multi-line and full-line displays select lamps through that mapping, and StopPlay turns lamps
 * and labels off.
 */
using System.Collections.Generic;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FFFLampsComponentAwakeSystem : AwakeSystem<FFFLampsComponent>
    {
        public override void Awake(FFFLampsComponent self)
        {
            self.Awake();
        }
    }
    public class FFFLampsComponent : Component
    {
        private FUIFFFMain main;
        private List<GButton> left_Lamps;
        private List<GButton> right_Lamps;
        private List<int> lines;
        private List<GComponent> Line_Component;
        public void Awake()
        {
            main = GetParent<FUIFFFMain>();
            left_Lamps  = new List<GButton>();
            right_Lamps = new List<GButton>();
            Line_Component = new List<GComponent>();
            lines = new List<int>() {4,2,6,8,1,9,7,3,5};
            // Children are taken in display-list order, so the lamp and label order follows the
            // child order in the view; children of any other group are ignored.
            for (int i = 0; i < main.Center.self.numChildren; i++)
            {
                if (main.Center.self.GetChildAt(i).group == main.Center.left_lamps)
                {
                    left_Lamps.Add(main.Center.self.GetChildAt(i).asButton);
                }
                else if (main.Center.self.GetChildAt(i).group == main.Center.right_lamps)
                {
                    right_Lamps.Add(main.Center.self.GetChildAt(i).asButton);
                }
                else if (main.Center.self.GetChildAt(i).group == main.Center.Line)
                {
                    Line_Component.Add(main.Center.self.GetChildAt(i).asCom);
                }
            }
        }
        
        
        /// <summary>
        /// 亮一个
        /// </summary>
        /// <param name="index"></param>
        public void PlayLamp(int index,long gold)
        {
            for (int i = 0; i < Line_Component.Count; i++)
            {
                if (i == index - 1)
                {
                    Line_Component[i].visible = true;
                    Line_Component[i].GetChild("Gold").asTextField.text = GoldHelper.ToAbbreviationNumber(gold,true);
                }
                else
                {
                    Line_Component[i].visible = false;
                }
                
            }
            
            // The line number is then turned into a lamp position: PlayLamp(2, ...) lights lamp 1,
            // while a number missing from lines gives -1 and no lamp stays lit. The loop needs at
            // least nine lamps per side.
            index = lines.IndexOf(index);
            
            for (int i = 0; i < lines.Count; i++)
            {
                left_Lamps[i].selected = index==i;
                right_Lamps[i].selected = index==i;
            }
        }
        
        /// <summary>
        /// 亮多条
        /// </summary>
        /// <param name="Lines"></param>
        public void PlayLamps(List<int> Lines)
        {
            // Each line number is turned into its lamp position first; labels are left as they
            // are, so a label shown by PlayLamp stays visible.
            List<int> _lines = new List<int>();
            for (int i = 0; i < Lines.Count; i++)
            {
                _lines.Add(lines.IndexOf(Lines[i]));
            }
            
            for (int i = 0; i < lines.Count; i++)
            {
                left_Lamps[i].selected = _lines.Contains(i);
                right_Lamps[i].selected = _lines.Contains(i);
            }
        }
        
        /// <summary>
        ///  开启满线
        /// </summary>
        public void PlayFullLamps()
        {
            for (int i = 0; i < lines.Count; i++)
            {
                left_Lamps[i].selected = true;
                right_Lamps[i].selected = true;
            }
            for (int i = 0; i < Line_Component.Count; i++)
            {
                Line_Component[i].visible = true;
                // In full-line mode every label shows FULL instead of an amount.
                Line_Component[i].GetChild("Gold").asTextField.text = "FULL";
            }
        }
        
        /// <summary>
        /// 结束满线
        /// </summary>
        public void StopPlayFullLamps()
        {
            // Only the labels are hidden here; lamps lit by PlayFullLamps stay selected until
            // StopPlay.
            for (int i = 0; i < Line_Component.Count; i++)
            {
                Line_Component[i].visible = false;
            }
        }

        public void StopPlay()
        {
            for (int i = 0; i < lines.Count; i++)
            {
                if (left_Lamps[i] != null && right_Lamps[i] != null)
                {
                    left_Lamps[i].selected = false;
                    right_Lamps[i].selected = false;
                }
            }

            for (int i = 0; i < Line_Component.Count; i++)
            {
                Line_Component[i].visible = false;
            }
        }
        
        public override void Dispose()
        {
            if(this.IsDisposed)
                return;
            
            base.Dispose();
            for (int i = 0; i < lines.Count; i++)
            {
                left_Lamps[i].Dispose();
                right_Lamps[i].Dispose();
            }
            lines.Clear();
            lines = null;
            left_Lamps = null;
            right_Lamps = null;

        }
    }
}
