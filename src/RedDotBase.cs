/*
 * Base for red-dot handlers, which RedDotComponent creates and calls through RequestRedDot.
 */
namespace ETHotfix
{
    public abstract class RedDotBase
    {
        public abstract void RequestRedDot();
    }
}
