using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// What SlotsPANDAHelper.Calculate finds on a PANDA spin; positions are reel * 3 + row.
    /// </summary>
    public class SlotsPANDAResult
    {
        public List<List<int>> result; //获胜线
        public List<int> allResult; //所有获胜位置
        public List<int> TaiJi; //天成图标位置
        public List<int> PlayKuangList; //播放框的列
        public List<int> finalResult; //按列排列的结果
        public bool isHaveFive; //有五连
    }
}
