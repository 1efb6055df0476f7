/*
 * Base for scene loaders that LoaderComponent reads through GetProgress and IsFinished. Init
 * applies a content scale factor, LoadAsync resets progress to 0 and clears the finished flag, and
 * Finish sets that flag.
 */
using ETModel;

namespace ETHotfix
{
    public abstract class LoaderBase : ILoader
    {
        #region 变量
        protected int progress;
        protected bool isFinished = false;
        #endregion
        #region 虚方法
        public virtual void Init()
        {
            FUIHelper.SetContentScaleFactor_1625X750();
        }
        #endregion

        #region public方法
        public int GetProgress()
        {
            return progress;
        }

        public bool IsFinished()
        {
            return isFinished;
        }

        public void Finish()
        {
            isFinished = true;
        }
        #endregion

        #region 虚方法
        public virtual ETTask LoadAsync()
        {
            progress = 0;
            isFinished = false;
            return ETTask.CompletedTask;
        }
        #endregion
    }
}
