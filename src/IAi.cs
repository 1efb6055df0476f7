/*
 * An AI contract: a completion check, an open toggle, and SetTarget and Excute, each with num
 * defaulting to 0.
 */
namespace ETHotfix
{
    public interface IAi
    {
        bool IsComplete();
        void SetOpenState(bool isOpen);
        void SetTarget(long num = 0);
        void Excute(long num = 0);
    }
}
