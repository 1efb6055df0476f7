namespace ETHotfix
{
    /// <summary>
    /// The device's hard keys: a slots game lets them act only while it waits for a spin (its
    /// Idle state turns them on and off).
    /// </summary>
    public class HardKeyComponent : Component
    {
        public bool IsSlotsGameOpen { get; private set; }

        public void SlotsGame_State(bool isOpen)
        {
            this.IsSlotsGameOpen = isOpen;
        }
    }
}
