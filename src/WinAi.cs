/*
 * Win condition that completes, while open, once the reported gold rises above the target.
 */
namespace ETHotfix
{
    public class WinAi : IAi
    {
        public long TargetGold { get; private set; }
        public bool IsOpen { get; private set; }

        private bool isComplete = false;

        public void SetOpenState(bool isOpen)
        {
            IsOpen = isOpen;
        }
        public bool IsComplete()
        {
            return this.isComplete;
        }
        public void SetTarget(long num)
        {
            TargetGold = num;
            isComplete = false;
        }

        public void Excute(long gold)
        {
            if (!isComplete && IsOpen)
            {
                // The comparison is strict: with a target of 1000, gold of 1000 leaves it
                // incomplete but 1001 completes it. It then stays complete until SetTarget.
                isComplete = gold > TargetGold;
            }
        }
    }
}
