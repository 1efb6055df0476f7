/*
 * Holds the lobby's table data for the current room: loaded table details sorted by table id, the
 * server's full id list and the paging counters. Init resets the component with the ids.
 * InitRequsetTableDetail asks for the first batch, and RequestTableInfo and RequestTableDetailInfo
 * page further; each batch comes back through AddTable and then AddTableFinished. Join, Leave and
 * KeepTableOver change one seat and ask the shown Table view to redraw that table's index. The
 * component also carries the current RoomConfig, table id, table name and reconnect info, which
 * the room helpers read and write.
 */
using ETModel;
namespace ETHotfix
{
    public class RoomTableComponent : Component
    {
        /// <summary>
        /// Keyed by table id, so IndexOfKey gives a table's position in ascending id order; adding
        /// an id that is already present throws ArgumentException.
        /// </summary>
        private readonly System.Collections.SortedList lists = new System.Collections.SortedList();

        public RoomConfig RoomConfig { get; set; }

        public ITable Table { get; set; }

        public ETModel.ETTaskCompletionSource Tcs { get; set; }

        public bool IsEnterTableFinished { get; set; }

        public string CurrentTableName { get; set; }

        public long TableId { get; set; }

        /// <summary> 记录断线重连信息 </summary>
        public KeepTableInfo KeepTableInfo = new KeepTableInfo();
        /// <summary> 桌子id(后端排完序的) </summary>
        public Google.Protobuf.Collections.RepeatedField<long> TableId_List = new Google.Protobuf.Collections.RepeatedField<long>();
        
        public int TotaltableCount;//总的桌子数量
        public int CurrentPage;//翻的页数
        public int CurrentCount;//桌子详细数据数量
        
        /// <summary>
        /// True only for the batch started by InitRequsetTableDetail, so that AddTableFinished
        /// enters the room once rather than on every paging batch.
        /// </summary>
        bool isFirstRequest;

        public void Init( Google.Protobuf.Collections.RepeatedField<long> ids)
        {
            lists.Clear();
            
            TableId_List = ids;
            TotaltableCount = TableId_List.Count;
            // Starts at two pages' worth of tables; RoomConfig must be set before Init is called.
            CurrentCount = RoomConfig.SignlePageTableCount * 2;
            CurrentPage = 1;
        }

        //分页，请求桌子详细数据
        public void RequestTableInfo( int Page)
        {
            // A page beyond the current one advances by exactly one page. For example, with 50
            // tables, a page size of 10 and CurrentCount 20: 50-20=30 > 10 gives 30. Later, at 40,
            // 50-40=10 is not above 10, so the count becomes 50. The views are rebuilt only when
            // the page advances; otherwise only their page text is refreshed.
            if (Page > CurrentPage)
            {
                CurrentPage++;
                
                if (TotaltableCount - CurrentCount > RoomConfig.SignlePageTableCount)
                {
                    CurrentCount += RoomConfig.SignlePageTableCount;
                }
                else
                {
                    CurrentCount = TotaltableCount;
                }
                CreateTable(false);
            }
            else
            {
                CreateTable(true);
            }
          
            RequestTableDetailInfo();
        }
        
        
        /// <summary>
        /// 请求桌子详细数据
        /// </summary>
        public void RequestTableDetailInfo()
        {
            // More details are requested only when no more than one page beyond the current page
            // is loaded.
            if (lists.Count <= (CurrentPage + 1) * RoomConfig.SignlePageTableCount )
            {
                int PageIndex = 0;
                // Slots games fetch 10 pages per batch and other games fetch 5.
                if (Game.Scene.GetComponent<GameEntityComponent>().CurrentGameEntity.Contains("Slots_"))
                {
                    PageIndex = 10;
                }
                else
                {
                    PageIndex = 5;
                }
                // The batch is the smaller of a full batch and the remaining tables. For example,
                // with a page size of 10, a multiplier of 5, 120 tables and 100 loaded: 50+100 >
                // 120, so the count is 20.
                int count = TotaltableCount >= (RoomConfig.SignlePageTableCount * PageIndex + lists.Count) ? (RoomConfig.SignlePageTableCount * PageIndex) : (TotaltableCount - lists.Count);
                
                if (count > 0 )
                {
                    Game.EventSystem.Run(EventIdType.ShowWaitingDefault);
                    
                    Google.Protobuf.Collections.RepeatedField<long> ids = new Google.Protobuf.Collections.RepeatedField<long>();
                    // Ids continue from the position equal to the number of details already
                    // loaded.
                    for (int i = lists.Count; i < lists.Count + count; i++)
                    {
                        ids.Add(this.TableId_List[i]);
                    }
                    
                    isFirstRequest = false;
                    SessionComponent.Instance.Session.Send(new C2G_Table_Detail() { Ids = ids });
                }
            }
        }

        public void AddTable( M_Table_Detail info )
        {
            TableDetail table = new TableDetail();
            table.Id = info.Id;
            table.Name = info.Name;
            for (int i = 0; i < info.Roles.Count; i++)
            {
                // Each role is stored at its seat index in the 8-slot array.
                table.TableRoles[info.Roles[i].Pos] = new TableRole(info.Roles[i]);
            }
            lists.Add(info.Id, table);
        }

        public void AddTableFinished()
        {
            if (isFirstRequest)
            {
                // Only the first batch enters the room; later batches just close the waiting view.
                Game.Scene.GetComponent<GameEntityComponent>().EnterRoom();
            }
            Game.EventSystem.Run(EventIdType.HideWaiting);
        }

        public void InitRequsetTableDetail()
        {
            int Index = 0;
            if (Game.Scene.GetComponent<GameEntityComponent>().CurrentGameEntity.Contains("Slots_"))
            {
                Index = 10;
            }
            else
            {
                Index = 5;
            }
            
            // The first batch is a full batch, or the whole list if it is shorter.
            int count = TotaltableCount >= (RoomConfig.SignlePageTableCount * Index) ? (RoomConfig.SignlePageTableCount * Index) : TotaltableCount;
            
            Google.Protobuf.Collections.RepeatedField<long> ids = new Google.Protobuf.Collections.RepeatedField<long>();
            for (int i = 0; i < count; i++)
            {
                ids.Add(this.TableId_List[i]);
            }
            
            isFirstRequest = true;
            SessionComponent.Instance.Session.Send(new C2G_Table_Detail() { Ids = ids });
        }

        //创建翻页界面
        public void CreateTable(bool isOnlyUpdatePages )
        {
            // Each of the three table views that currently exists is updated; its tables are
            // rebuilt only when isOnlyUpdatePages is false.
            if (Game.Scene.GetComponent<FUITable_1Component>() != null)
            {
                if (!isOnlyUpdatePages)
                {
                    Game.Scene.GetComponent<FUITable_1Component>().CreateTable();
                }
                Game.Scene.GetComponent<FUITable_1Component>().UpdatePageText();
            }
            if (Game.Scene.GetComponent<FUITable_4Component>() != null)
            {
                if (!isOnlyUpdatePages)
                {
                    Game.Scene.GetComponent<FUITable_4Component>().CreateTable();
                }
                Game.Scene.GetComponent<FUITable_4Component>().UpdatePageText();
            }
            if (Game.Scene.GetComponent<FUITable_8Component>() != null)
            {
                if (!isOnlyUpdatePages)
                {
                    Game.Scene.GetComponent<FUITable_8Component>().CreateTable();
                }
                Game.Scene.GetComponent<FUITable_8Component>().UpdatePageText();
            }
        }

        public void Join( M2C_Other_Enter_Map info )
        {
            // Notices for tables whose details are not loaded are ignored.
            if ( lists.Contains( info.TableId ) )
            {
                TableDetail table = lists[info.TableId] as TableDetail;
                if (table != null)
                {
                    table.TableRoles[info.Pos] = new TableRole(info);
                }
                if ( this.Table != null )
                {
                    var index = lists.IndexOfKey(info.TableId);
                    // The view is redrawn only for tables within the shown count.
                    if (index < CurrentCount)
                    {
                        this.Table.Update( index, info.Pos );
                    }
                }
            }
        }

        public void Leave( M2C_Other_Leave_Map info )
        {
            if ( lists.Contains( info.TableId ) )
            {
                TableDetail table = lists[ info.TableId ] as TableDetail;
                if ( table != null )
                {
                    table.TableRoles[info.Pos] = null;
                }
                if ( this.Table != null )
                {
                    var index = lists.IndexOfKey(info.TableId);
                    if (index < CurrentCount)
                    {
                        this.Table.Update( index, info.Pos );
                    }
                }
            }
        }

        public TableDetail GetTableDetailById( long id )
        {
            return lists[id] as TableDetail;
        }

        public void KeepTableOver( long playerId, long tableId, int pos )
        {
            // When the player is the local user, the reconnect table id is reset to 0, which makes
            // IsKeepTable false.
            if ( playerId == Game.Scene.GetComponent<UserInfoComponent>().UserInfo.NPlayerId )
            {
                KeepTableInfo.TableId = 0;                
            }
            if ( lists[tableId] != null )
            {
                ( lists[tableId] as TableDetail ).TableRoles[pos] = null;
            }
            if ( Table != null )
            {
                Table.Update( lists.IndexOfKey( tableId ), pos );
            }
        }

        public TableDetail GetTableDetailByIndex( int index )
        {
            return lists.GetByIndex( index ) as TableDetail;
        }

        public TableRole GetTableRole( long tableId, int pos )
        {
            // The table must be loaded, because its lookup result is dereferenced directly.
            return ( lists[tableId] as TableDetail ).TableRoles[pos];
        }

        public int GetTableCount()
        {
            return lists.Count;
        }

        public void Clear()
        {
            this.lists.Clear();
            if (this.Table != null)
            {
                // The view component is removed and the reference dropped so that later Join and
                // Leave calls skip the redraw.
                this.Table.RemoveComponent();
            }
            this.Table = null;
        }

        public override void Dispose()
        {
            if ( this.IsDisposed )
            {
                return;
            }
            base.Dispose();
            Clear();
        }
    }

    /// <summary>
    /// 桌子详细数据
    /// </summary>
    public class TableDetail
    {
        public long Id;
        public string Name;
        public TableRole[] TableRoles;

        public TableDetail()
        {
            // Eight seats, indexed by the server's Pos value.
            TableRoles = new TableRole[8];
        }
    }

    /// <summary>
    /// 桌子上的玩家数据
    /// </summary>
    public class TableRole
    {
        public long RoleId;
        public bool IsKeepTable;
        public long TimeStamp;
        public string Name;
        public string Icon;
        public int PlayerType;
        public int vip;
        /// <summary>
        /// 1 正常 2 离开游戏
        /// </summary>
        public int PlayerState;
        public int HeadFrame;//头像框

        public TableRole( M2C_Other_Enter_Map info )
        {
            this.RoleId = info.PlayerId;
            this.Name = info.Info.Name;
            this.Icon = info.Info.Pic;
            this.PlayerType = info.Info.PlayerType;
            this.vip = info.Info.Vip;
            this.HeadFrame = info.Info.HeadFrame;
            this.PlayerState = info.Info.PlayerState;
        }

        public TableRole( M_Table_Role info )
        {
            this.RoleId = info.PlayerId;
            this.Name = info.Info.Name;
            this.Icon = info.Info.Pic;
            this.PlayerType = info.Info.PlayerType;
            this.vip = info.Info.Vip;
            this.PlayerState = info.Info.PlayerState;
            this.HeadFrame = info.Info.HeadFrame;
        }
    }

    public class KeepTableInfo
    {
        public int MapType;
        public long TableId;
        public int TableIndex;
        public int Pos;
        public long TimeStamp;
        public string TableName;

        public bool IsKeepTable
        {
            get
            {
                // True only while a table id is set and its expiry time is still later than the
                // server's UTC ticks.
                return TableId > 0 && TimeStamp > Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks();
            }
        }

        public void SetData(G2C_EnterMap info)
        {
        }

        /// <summary>
        /// Copies the reconnect fields, the ones prefixed LZ, from the enter-map push.
        /// </summary>
        public void SetData( G2C_EnterMap_Actor_Msg info )
        {
            MapType = info.LZMapType;
            TableId = info.LZTableId;
            TableIndex = info.LZSubDeskId;
            Pos = info.LZPos;
            TimeStamp = info.LZLastValidTime;
            this.TableName = info.DeskName;
        }
    }
}
