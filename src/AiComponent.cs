/*
 * Holds one condition object per AiId key and runs an automatic-play loop that keeps going until
 * any condition reports completion. Callers feed game results through UpdateGold, UpdateMultiple,
 * UpdateSpeicalGame and UpdateJP, and each is routed to the matching condition's Excute. Play
 * decrements the turn counter on each round it allows.
 */
using System.Collections.Generic;
using ETModel;


namespace ETHotfix
{
    [ObjectSystem]
    public class AiComponentAwakeSystem : AwakeSystem<AiComponent>
    {
        public override void Awake(AiComponent self)
        {
            self.Awake();
        }
    }
    public class AiComponent : Component
    {
        public bool AiRunning { get; private set; }
        private readonly Dictionary<string, IAi> ai = new Dictionary<string, IAi>();

        public long gold = 0;

        public void Awake()
        {
            ai[AiId.TurnCount] = new TrunCountAi();
            ai[AiId.BigWin] = new BigWinAi();
            ai[AiId.Win] = new WinAi();
            ai[AiId.Lose] = new LoseAi();
            ai[AiId.SpecialGame] = new SpecialGameAi();
            ai[AiId.Jp] = new JpAi();
            AiRunning = false;
        }

        /// <summary>
        /// Returns true as soon as any one condition is complete, so a single met goal stops the
        /// loop.
        /// </summary>
        public bool IsComplete()
        {
            foreach (IAi item in ai.Values)
            {
                if (item.IsComplete())
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Example: the turn target is 3, TurnCount is open and nothing else is complete. Calls one
        /// to three decrement 3→2→1→0 and return true; the fourth call sees completion, clears
        /// AiRunning and returns false.
        /// </summary>
        public bool Play()
        {
            if (AiRunning && !IsComplete())
            {
                ai[AiId.TurnCount].Excute(0);
                return AiRunning;
            }

            AiRunning = false;
            return AiRunning;
        }
        public void SetOpenState(string aiId, bool isOpen)
        {
            ai[aiId]?.SetOpenState(isOpen);
        }
        public void SetTarget(string aiId, long num)
        {
            ai[aiId]?.SetTarget(num);
        }
        public void Excute(string aiId, long num)
        {
            ai[aiId]?.Excute(num);
        }
        public void StartAi()
        {
            AiRunning = true;
            // Only the special-game flag is cleared here; the other conditions keep whatever their
            // own SetTarget calls left.
            SetTarget(AiId.SpecialGame, 0);
        }

        public void StopAi()
        {
            AiRunning = false;
        }

        public void UpdateGold(long gold)
        {
            this.gold = gold;
            // The same gold value is checked against both the win ceiling and the lose floor.
            Excute(AiId.Win, gold);
            Excute(AiId.Lose, gold);
        }
        public void UpdateMultiple(long multiple)
        {
            Excute(AiId.BigWin, multiple);
        }

        public void UpdateSpeicalGame()
        {
            Excute(AiId.SpecialGame, 0);
        }

        public void UpdateJP()
        {
            Excute(AiId.Jp, 0);
        }
    }
}
