/*
 * Special-game condition: while it is open, any Excute call sets the flag that IsComplete reports.
 * SetTarget clears the flag and ignores its argument.
 */
namespace ETHotfix
{
    public class SpecialGameAi : IAi
    {
        public bool IsSpecialGame { get; private set; }
        public bool IsOpen { get; private set; }

        public void SetOpenState(bool isOpen)
        {
            IsOpen = isOpen;
        }

        public bool IsComplete()
        {
            return this.IsSpecialGame;
        }

        public void Excute(long num = 0)
        {
            if (IsOpen)
            {
                IsSpecialGame = true;
            }
        }
        public void SetTarget(long num)
        {
            IsSpecialGame = false;
        }
    }
}
