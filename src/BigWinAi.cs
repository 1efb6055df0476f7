/*
 * Condition that completes once a reported win multiple reaches the target set by SetTarget,
 * counting only while it is open.
 */
namespace ETHotfix
{
    public class BigWinAi : IAi
    {
        public long Multiple { get; private set; }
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
            Multiple = num;
            isComplete = false;
        }

        public void Excute(long multiple)
        {
            if (!isComplete && IsOpen)
            {
                // The comparison is inclusive: with a target of 50, a multiple of 50 completes it.
                // Once true, it stays true until SetTarget.
                isComplete = multiple >= this.Multiple;
            }
        }

    }
}
