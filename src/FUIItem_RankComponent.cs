/*
 * Drives one pooled row of the ranking list. GetFromPool pairs a row view with this component.
 * Awake then takes four player-info sub-components from the row's child slots and binds the
 * playback button. SetData fills the row for one ranking entry and picks which sub-component to
 * fill from the rank type and the position. The entry is kept so the playback button can later
 * start a replay of that record, asking about a download or switching scenes first when needed.
 * Dispose releases the four sub-components before the row itself.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
    public class FUIItem_RankComponentAwakeSystem : AwakeSystem<FUIItem_RankComponent>
    {
        public override void Awake(FUIItem_RankComponent self)
        {
            self.Awake();
        }
    }

    public class FUIItem_RankComponent : ItemPoolComponent<FUIItem_RankComponent>
    {
        private FUIItem_Rank item;
        private FUICommonPlayerItemComponent playerItem_1;
        private FUICommonPlayerItemComponent playerItem_2;
        private FUICommonPlayerItemComponent playerItem_3;
        private FUICommonPlayerItemComponent playerItem_4;

        private M_RankItem rank_Info;

        public void Awake()
        {
            item = this.GetParent<FUIItem_Rank>();
            playerItem_1 = FUICommonPlayerItemComponent.GetFromPool(item.PlayerItem_1.self, this);
            playerItem_2 = FUICommonPlayerItemComponent.GetFromPool(item.PlayerItem_2.self, this);
            playerItem_3 = FUICommonPlayerItemComponent.GetFromPool(item.PlayerItem_3.self, this);
            playerItem_4 = FUICommonPlayerItemComponent.GetFromPool(item.PlayerItem_4.self, this);

            item.Btn_PlayBack.onClick.Add(OnClickPlayBackButton);
        }

        /// <summary>
        /// The view's Parent is set before the component is fetched, because Awake finds its view
        /// through GetParent.
        /// </summary>
        public static FUIItem_RankComponent GetFromPool(GObject gObject, Component parent)
        {
            FUIItem_Rank item = FUIItem_Rank.GetFromPool(gObject);
            item.Parent = parent;
            return ItemPoolComponent<FUIItem_RankComponent>.GetFromPool(item);
        }

        /// <summary>
        /// rank is zero-based: 0 to 2 select the three top-place pages of rankControl, and any
        /// higher value selects page 3 with the number written as text, so rank 7 shows "8". Rank
        /// types that no case below handles only switch RankTypeControl.
        /// </summary>
        public void SetData(M_RankItem info, int rank, EOpenRankType rankType, GList list)
        {
            rank_Info = info;
            // The enum's integer value is used directly as the controller page, so the enum order
            // has to match the page order in the view.
            item.RankTypeControl.selectedIndex = (int) rankType;

            switch (rankType)
            {
                case EOpenRankType.RichRank:
                    item.Btn_PlayBack.visible = false;
                    // The rich ranking abbreviates the score, while the other types print it with
                    // comma grouping.
                    item.Gold.title.text = GoldHelper.ToAbbreviationNumber(info.Score, true);
                    // The player's own signature is shown only when PlayerState is 0 or the row
                    // belongs to the current user. A blank signature, or any other state, shows
                    // the placeholder text.
                    if (info.Player.PlayerState == 0 || info.Player.Id == UserInfoComponent.Instance.UserInfo.NPlayerId)
                    {
                        item.signature.text = string.IsNullOrWhiteSpace(info.Player.SignCode)
                            ? RankLanguageId.SignatureIsNull
                            : info.Player.SignCode;
                    }
                    else
                    {
                        item.signature.text = RankLanguageId.SignatureIsNull;
                    }

                    if (rank < 3)
                    {
                        item.rankControl.selectedIndex = rank;
                        // Top-three rows of the rich and total rankings fill playerItem_1 and
                        // lower rows fill playerItem_2. The list is passed through to the
                        // sub-component.
                        playerItem_1.SetCommonPlayerInfoForVirtualList_Rank(info.Player, rank,list);
                    }
                    else
                    {
                        item.rankControl.selectedIndex = 3;
                        item.rank.text = (rank + 1).ToString();
                        playerItem_2.SetCommonPlayerInfoForVirtualList_Rank(info.Player, rank, list);
                    }
                    break;
                case EOpenRankType.TotalWinRank:
                    item.Btn_PlayBack.visible = false;
                    item.Gold.title.text = GoldHelper.ToCommasNumber(info.Score);
                    if (rank < 3)
                    {
                        item.rankControl.selectedIndex = rank;
                        playerItem_1.SetCommonPlayerInfoForVirtualList_Rank(info.Player, rank, list);
                    }
                    else
                    {
                        item.rankControl.selectedIndex = 3;
                        item.rank.text = (rank + 1).ToString();
                        playerItem_2.SetCommonPlayerInfoForVirtualList_Rank(info.Player, rank, list);
                    }
                    break;

                case EOpenRankType.MonthWinRank:
                case EOpenRankType.WeekWinRank:
                    // Playback is offered only when the record carries data in Info and the
                    // current user is not flagged as a new player.
                    if (info.Info != null && UserInfoComponent.Instance.GetIsNewPlayer() == false)
                    {
                        item.Btn_PlayBack.visible = true;
                    }
                    else
                    {
                        item.Btn_PlayBack.visible = false;
                    }

                    if (rank < 3)
                    {
                        item.rankControl.selectedIndex = rank;
                        // Monthly and weekly rows use playerItem_3 and playerItem_4 in place of
                        // the first pair.
                        playerItem_3.SetCommonPlayerInfoForVirtualList_Rank(info.Player, rank, list);
                    }
                    else
                    {
                        item.rankControl.selectedIndex = 3;
                        item.rank.text = (rank + 1).ToString();
                        playerItem_4.SetCommonPlayerInfoForVirtualList_Rank(info.Player, rank, list);
                    }

                    item.Gold.title.text = GoldHelper.ToCommasNumber(info.Score);
                    item.GameIcon.url = "ui://Common_NoCompression/" + ((EServerGameId)info.GameId).ToString();

                    // An Odds of 0 leaves the multiplier blank, and 25 shows "x25".
                    if (info.Odds == 0)
                    {
                        item.Rate.text = "";
                    }
                    else
                    {
                        item.Rate.text = "x" + info.Odds.ToString();
                    }

                    item.Time.text = RankHelper.GetTime(info.TimeStamp);

                    break;
            }
        }

        /// <summary>
        /// Nothing beyond the click sound happens until SetData has stored a record. The rank
        /// window is hidden first. Three routes follow: replaying the game scene that is already
        /// open, replaying another game from inside a game, or replaying from outside any game
        /// scene.
        /// </summary>
        private void OnClickPlayBackButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (rank_Info != null)
            {
                Game.Scene.GetComponent<FUIRankComponent>().Hide();
                if (Game.Scene.GetComponent<GameSceneComponent>().IsGameEntityScene)
                {
                    // The target scene name is the game's enum name plus "_Game", which is
                    // compared with the open scene.
                    string gameName = $"{((EServerGameId) rank_Info.GameId)}_Game";
                    //如果是回放当前游戏，需要先回到大厅，回到大厅后再请求数据
                    if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene
                        .Equals(gameName))
                    {
                        // For the game that is already open, a loading screen for that scene is
                        // added and the scene is cleared before ChangeTableAsync runs with the
                        // stored record. The method then returns without reaching the direct
                        // replay call at the end.
                        Game.Scene.AddComponent<FUIGameLoadComponent, string>(Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene);
                        Game.Scene.GetComponent<GameSceneComponent>().Clear();
                        ChangeTable().Coroutine();

                        async ETVoid ChangeTable()
                        {
                            await RoomHelper.ChangeTableAsync(rank_Info);
                        }
                        return;
                    }
                    else
                    {
                        GameEntityBase gameEntity = Game.Scene.GetComponent<GameEntityComponent>().GetGameEntityBase(((EServerGameId) rank_Info.GameId).ToString());
                        // A game that is not Ready and is larger than 1048576 bytes asks for
                        // confirmation first, and the replay starts only from the dialog's confirm
                        // callback.
                        if (gameEntity.State != GameLoadState.Ready && gameEntity.TotalSize > 1048576L)
                        {
                            // TotalSize is divided by 1024 in integer arithmetic before the
                            // floating division. For example, 5,767,168 bytes gives 5632 and then
                            // 5.5, which is shown as "5.50".
                            double size = gameEntity.TotalSize / 1024L * 1d / 1024d;
                            FUIDialogComponent.Instance.ShowQueueCancelSure(
                                DialogLanguageId.GameDownLoad(string.Format("{0:F2}", size)), null, () =>
                                {
                                    RoomHelper.EnterGamePlayBackAsync(rank_Info).Coroutine();
                                }, true);
                            return;
                        }
                    }
                }
                else
                {
                    GameEntityBase gameEntity = Game.Scene.GetComponent<GameEntityComponent>().GetGameEntityBase(((EServerGameId) rank_Info.GameId).ToString());
                    if (gameEntity.State != GameLoadState.Ready && gameEntity.TotalSize > 1048576L)
                    {
                        double size = gameEntity.TotalSize / 1024L * 1d / 1024d;
                        FUIDialogComponent.Instance.ShowQueueCancelSure(
                            DialogLanguageId.GameDownLoad(string.Format("{0:F2}", size)), null, () =>
                            {
                                RoomHelper.EnterGamePlayBackAsync(rank_Info).Coroutine();
                            }, true);
                        return;
                    }
                }

                // This is reached when no dialog was needed, because the game is Ready or small
                // enough.
                RoomHelper.EnterGamePlayBackAsync(rank_Info).Coroutine();
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            // The four player-info sub-components were taken in Awake, so they are released here
            // before the row.
            playerItem_1.Dispose();
            playerItem_2.Dispose();
            playerItem_3.Dispose();
            playerItem_4.Dispose();
            base.Dispose();
        }
    }
}
