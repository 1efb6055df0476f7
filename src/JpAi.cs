/*
 * Jackpot condition: while it is open, any Excute call marks it complete. SetTarget clears the
 * flag, whatever number it receives.
 */
namespace ETHotfix
{
    public class JpAi : IAi
    {
        public bool IsJp { get; private set; }
        public bool IsOpen { get; private set; }

        public void SetOpenState(bool isOpen)
        {
            IsOpen = isOpen;
        }

        public bool IsComplete()
        {
            return this.IsJp;
        }

        public void Excute(long num = 0)
        {
            if (IsOpen)
            {
                IsJp = true;
            }
        }
        public void SetTarget(long num)
        {
            IsJp = false;
        }
    }
}
