/*
 * Round-count condition: SetTarget sets the remaining count, and every Excute decrements it,
 * whether the condition is open or not.
 */
namespace ETHotfix
{
    public class TrunCountAi : IAi
    {
        public long TrunCount { get; private set; }
        public bool IsOpen { get; private set; }

        public void SetOpenState(bool isOpen)
        {
            IsOpen = isOpen;
        }

        public bool IsComplete()
        {
            // Completes only at exactly zero; a count below zero stays incomplete until SetTarget.
            return TrunCount == 0 && IsOpen;
        }

        public void SetTarget(long num)
        {
            TrunCount = num;
        }

        public void Excute(long num = 0)
        {
            TrunCount--;
        }
    }
}
