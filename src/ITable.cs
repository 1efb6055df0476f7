/*
 * A table contract: Update takes a table index and a position, and RemoveComponent takes nothing.
 */
namespace ETHotfix
{
    public interface ITable
    {
        void Update(int tableIndex,int pos);
        void RemoveComponent();
    }
}
