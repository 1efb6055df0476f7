/*
 * Passes a Player's small-game requests on to components of that player's CannonShow. Scratch
 * cards go to ScratchCardComponent, golden-egg cracks to JindanShowComponent, and queue updates
 * and items to SmallGameQueueComponent. Nothing is stored: each call looks up the parent Player
 * and the target component again, so both must be present when it is called.
 */
namespace ETHotfix
{
    public class SmallGameComponent:Component
    {
        //打开刮刮卡
        public void ShowScratchCard(M_LittleGameMsg info)
        {
            GetParent<Player>().CannonShow.GetComponent<ScratchCardComponent>().OpenView(info);
        }

        //PowerJinDan
        public void CrackJindan(M_LittleGameMsg info)
        {
            GetParent<Player>().CannonShow.GetComponent<JindanShowComponent>().CrackJindan(info);
        }

        /// <summary>
        /// Hands back the result of the egg component's otherPlayerCrack for the given index.
        /// </summary>
        public bool otherPlayerCrack(int index)
        {
            return  GetParent<Player>().CannonShow.GetComponent<JindanShowComponent>().otherPlayerCrack(index);
        }

        public bool PlayOtherPlayerAnimation()
        {
            return GetParent<Player>().CannonShow.GetComponent<ScratchCardComponent>().PlayOtherPlayerAnimation();
        }

        public void UpdateSmallGame()
        {
            GetParent<Player>().CannonShow.GetComponent<SmallGameQueueComponent>().UpdateSmallGame();
        }

        public void AddSmallGameItem(SmallGameItemInfo info)
        {
            GetParent<Player>().CannonShow.GetComponent<SmallGameQueueComponent>().AddSmallGameItem(info);
        }

        public void InitItems(System.Collections.Generic.List<M_LittleGameMsg> infos)
        {
            GetParent<Player>().CannonShow.GetComponent<SmallGameQueueComponent>().InitItems(infos);
        }

        public void AddItem(M_LittleGameMsg info)
        {
            GetParent<Player>().CannonShow.GetComponent<SmallGameQueueComponent>().AddItem(info);
        }
    }
}
