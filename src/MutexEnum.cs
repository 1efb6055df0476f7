namespace ETHotfix
{
    /// <summary>
    /// The names of the MutexLockComponent locks, by name: Slots_Spin is the lock a slots game's spin,
    /// bet and auto buttons share (the other games name it "Slots_Spin" as text).
    /// </summary>
    public enum MutexEnum
    {
        Slots_Spin,
    }
}
