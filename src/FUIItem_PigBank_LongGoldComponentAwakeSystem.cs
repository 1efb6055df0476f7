namespace ETHotfix
{
    /// <summary>
    /// Binds the falling long gold piece to its item when the pool adds it, and moves it every frame
    /// (as the three-row gold piece's systems do).
    /// </summary>
    [ObjectSystem]
    public class FUIItem_PigBank_LongGoldComponentAwakeSystem : AwakeSystem<FUIItem_PigBank_LongGoldComponent>
    {
        public override void Awake(FUIItem_PigBank_LongGoldComponent self)
        {
            self.Awake();
        }
    }

    [ObjectSystem]
    public class FUIItem_PigBank_LongGoldComponentUpdateSystem : UpdateSystem<FUIItem_PigBank_LongGoldComponent>
    {
        public override void Update(FUIItem_PigBank_LongGoldComponent self)
        {
            self.Update();
        }
    }
}
