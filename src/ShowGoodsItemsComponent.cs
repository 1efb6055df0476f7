/*
 * Lays out and animates goods items for the local player. PlayDropGood starts one coroutine per
 * item, and each coroutine fires seven pooled drop sprites from the player's drop point toward
 * GetKeyFinalPos, paced by distance. Play sorts the items by descending Id and expands the first
 * Id into single-unit entries with CalcItems. GoodsPlay then derives a grid start point from the
 * row count and the inversion flag and clamps it inside left_bottom_pos and right_top_pos. Space
 * and MaxCloumn, set in Awake, size that grid.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;
using ETHotfix;
using System.Linq;
using System.Collections;
using Spine.Unity;
using Spine;

namespace ETHotfix
{
    public class ShowGoodsItemsComponent : Component
    {
        private CoroutineManager coroutineManager;

        /// <summary>
        /// Cell size, 95 after Awake; it sets row and column offsets and the room kept at the
        /// screen edges.
        /// </summary>
        private int Space;//间距

        private int MaxCloumn;//最大列数

        private FishPrefabManagerComponent fishPrefabManager;

        private FishDropManagerComponent fishDropManager;

        public void Awake()
        {
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
            fishDropManager = Game.Scene.GetComponent<FishDropManagerComponent>();
            Space = 95;
            MaxCloumn = 5;
        }

        public void PlayDropGood(IList<M_Good_Item> items)
        {
            MusicSoundComponent.Instance.PlaySound("sound_goods_drop", 1f);
            // Start and end points are shared by all items; only Num differs between coroutines.
            EPlayerPosition self_pos = Game.Scene.GetComponent<PlayerComponent>().SelfPos;
            Vector3 pos = fishDropManager.ItemTarget[self_pos];
            Vector3 final_pos = fishDropManager.GetKeyFinalPos();
            for (int i = 0; i < items.Count; i++)
            {
                coroutineManager.StartCoroutine(CreateItem(pos, final_pos, items[i].Num));
            }
        }

        IEnumerator CreateItem(Vector3 from, Vector3 to, int Num)
        {
            // The delay between sprites is 0.08 * 305 / dis: 0.08 s at 305 units and 0.04 s at
            // 610. When from equals to, dis is 0 and the float division gives an infinite delay.
            float dis = (from - to).magnitude;
            for (int i = 0; i < 7; i++)
            {
                // Each item gets seven sprites; only the last one, i == 6, passes true as the
                // final argument.
                Game.Scene.GetComponent<GoodsItemsPoolComponentpool>().GetDrop_Goods().Play(from, to, Num, i == 6);
                yield return new WaitForSeconds(0.08f / (dis / 305));
            }
        }

        /// <summary>
        /// 获得道具物品
        /// </summary>
        public void Play(Vector3 from, EPlayerPosition pos, IList<M_Good_Item> items)
        {
            MusicSoundComponent.Instance.PlaySound("sound_goods_drop", 1f);
            // SortItems reorders the caller's list in place and returns that same list.
            items = SortItems(items);

            Vector3 to = fishPrefabManager.PlayerCoinTarget[pos];
            GoodsPlay(from, to, CalcItems(items));
        }

        private void GoodsPlay(Vector3 startPos, Vector3 target, IList<M_Good_Item> items)
        {


            // rows is 1 for up to five items, 2 for six to ten, and so on.
            int rows = GetLine(items);
            bool isInvert = Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert;
            // Margins kept from the screen edges; top equals one cell.
            float left = 60, bottom = 25, right = 60, top = 95;

            // Several rows: the start moves back two cells along the row and up by half the extra
            // rows to centre the grid. Example: rows = 3, not inverted, gives 190 left and 95 up.
            if (rows > 1)
            {
                startPos += (isInvert ? Vector3.right : Vector3.left) * Space * 2;
                startPos += (isInvert ? Vector3.down : Vector3.up) * (rows - 1) * 0.5f * Space;

                // When inverted, columns run left and rows run up. The clamps leave (MaxCloumn -
                // 1) * Space to the left of the start and (rows - 1) * Space above it.
                if (isInvert)
                {
                    if (startPos.x < fishPrefabManager.left_bottom_pos.x + right + (MaxCloumn - 1) * Space)
                    {
                        startPos.x = fishPrefabManager.left_bottom_pos.x + right + (MaxCloumn - 1) * Space;
                    }
                    else if (startPos.x > fishPrefabManager.right_top_pos.x - right)
                    {
                        startPos.x = fishPrefabManager.right_top_pos.x - right;
                    }

                    if (startPos.y > fishPrefabManager.right_top_pos.y - top - (rows - 1) * Space)
                    {
                        startPos.y = fishPrefabManager.right_top_pos.y - top - (rows - 1) * Space;
                    }
                    else if (startPos.y < fishPrefabManager.left_bottom_pos.y + bottom)
                    {
                        startPos.y = fishPrefabManager.left_bottom_pos.y + bottom;
                    }
                }
                else
                {
                    // When not inverted, columns run right and rows run down. The start keeps 4 *
                    // 95 = 380 plus the 60 margin before the right edge, and (rows - 1) * 95 plus
                    // the top margin above the bottom edge.
                    if (startPos.x < fishPrefabManager.left_bottom_pos.x + left)
                    {
                        startPos.x = fishPrefabManager.left_bottom_pos.x + left;
                    }
                    else if (startPos.x > fishPrefabManager.right_top_pos.x - left - (MaxCloumn - 1) * Space)
                    {
                        startPos.x = fishPrefabManager.right_top_pos.x - left - (MaxCloumn - 1) * Space;
                    }

                    if (startPos.y > fishPrefabManager.right_top_pos.y - bottom)
                    {
                        startPos.y = fishPrefabManager.right_top_pos.y - bottom;
                    }
                    else if (startPos.y < fishPrefabManager.left_bottom_pos.y + top + (rows - 1) * Space)
                    {
                        startPos.y = fishPrefabManager.left_bottom_pos.y + top + (rows - 1) * Space;
                    }
                }

                for (int i = 0; i < items.Count; i++)
                {
                    // Maps list index to a grid cell with five columns. Item 7 is row 1, column 2,
                    // which is two cells along and one cell down, mirrored when inverted.
                    int rowIndex = i / 5;
                    int colIndex = i % 5;
                    Vector3 pos =
                    startPos + colIndex * (isInvert ? Vector3.left : Vector3.right) * Space +
                    rowIndex * (isInvert ? Vector3.up : Vector3.down) * Space;
                }
            }
            else
            {
                // Single row: the start moves back half the row width, e.g. 3 items shift (3 - 1)
                // * 0.5 * 95 = 95. The clamps then leave room for items.Count - 1 cells.
                startPos += (isInvert ? Vector3.right : Vector3.left) * (items.Count - 1) * 0.5f * Space;
                if (isInvert)
                {
                    if (startPos.x < fishPrefabManager.left_bottom_pos.x + right + (items.Count - 1) * Space)
                    {
                        startPos.x = fishPrefabManager.left_bottom_pos.x + right + (items.Count - 1) * Space;
                    }
                    else if (startPos.x > fishPrefabManager.right_top_pos.x - right)
                    {
                        startPos.x = fishPrefabManager.right_top_pos.x - right;
                    }

                    if (startPos.y > fishPrefabManager.right_top_pos.y - top)
                    {
                        startPos.y = fishPrefabManager.right_top_pos.y - top;
                    }
                    else if (startPos.y < fishPrefabManager.left_bottom_pos.y - bottom)
                    {
                        startPos.y = fishPrefabManager.left_bottom_pos.y - bottom;
                    }
                }
                else
                {
                    if (startPos.x < fishPrefabManager.left_bottom_pos.x + left)
                    {
                        startPos.x = fishPrefabManager.left_bottom_pos.x + left;
                    }
                    else if (startPos.x > fishPrefabManager.right_top_pos.x - left - (items.Count - 1) * Space)
                    {
                        startPos.x = fishPrefabManager.right_top_pos.x - left - (items.Count - 1) * Space;
                    }

                    if (startPos.y > fishPrefabManager.right_top_pos.y - bottom)
                    {
                        startPos.y = fishPrefabManager.right_top_pos.y - bottom;
                    }
                    else if (startPos.y < fishPrefabManager.left_bottom_pos.y + top)
                    {
                        startPos.y = fishPrefabManager.left_bottom_pos.y + top;
                    }
                }
            }
        }

        /// <summary>
        /// 排序物品数组
        /// </summary>
        public IList<M_Good_Item> SortItems(IList<M_Good_Item> items)
        {
            // Bubble sort by descending Id, swapping only on a strict less-than, so entries with
            // equal Ids keep their order. It writes into the caller's list, which must be
            // writable.
            for (int i = 0; i < items.Count - 1; i++)
            {
                for (int j = 0; j < items.Count - 1 - i; j++)
                {
                    if (items[j].Id < items[j + 1].Id)
                    {
                        M_Good_Item temp = items[j];
                        items[j] = items[j + 1];
                        items[j + 1] = temp;
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// 计算超过最大列数的情况
        /// </summary>
        public IList<M_Good_Item> CalcItems(IList<M_Good_Item> items)
        {
            // Needs at least one item, since items[0] is read. size is what remains of 20 slots
            // once each entry takes one. Example: 3 entries with a first Num of 25 give size 17,
            // so 17 entries of Num 1 plus one entry of Num 8.
            int index = items[0].Id;
            int amout = items.Count;//数量

            int size = 20 - amout;
            int lastNum = items[0].Num - size;

            List<M_Good_Item> newItems = new List<M_Good_Item>();
            for (int i = 0; i < items.Count; i++)
            {
                // Only entries with the first entry's Id are split; after SortItems that is the
                // highest Id. All other entries pass through unchanged.
                if (items[i].Id == index)
                {
                    //数量大于能显示的直接进来
                    if (items[i].Num > size)
                    {
                        for (int j = 0; j < size; j++)
                        {
                            newItems.Add(new M_Good_Item{ Id = index, Num = 1});
                        }
                        newItems.Add(new M_Good_Item { Id = index, Num = lastNum });
                    }
                    else
                    {
                        // When Num is no more than size, each unit becomes its own entry with Num
                        // 1, e.g. Num 4 gives four entries.
                        for (int j = 0; j < items[i].Num; j++)
                        {
                            newItems.Add(new M_Good_Item { Id = index, Num = 1 });
                        }
                    }
                }
                else
                {
                    newItems.Add(items[i]);
                }
            }
            return newItems;
        }

        /// <summary>
        /// 根据到玩家距离按从近到远排序
        /// </summary>
        public List<int> SortGoodsInfos(List<GoodsInfo> Infos)
        {
            // Sorts Infos in place by ascending Distance and returns their Index values in that
            // order. For example, distances 5, 2, 9 at indices 0, 1, 2 give 1, 0, 2.
            List<int> indexs = new List<int>();
            //冒泡排序
            for (int i = 0; i < Infos.Count - 1; i++)
            {
                for (int j = 0; j < Infos.Count - 1 - i; j++)
                {
                    if (Infos[j].Distance > Infos[j + 1].Distance)
                    {
                        GoodsInfo temp = Infos[j];
                        Infos[j] = Infos[j + 1];
                        Infos[j + 1] = temp;
                    }
                }
            }

            for (int i = 0; i < Infos.Count; i++)
            {
                indexs.Add(Infos[i].Index);
            }
            return indexs;
        }

        /// <summary>
        /// 算出所需渲染的行数
        /// </summary>

        public int GetLine(IList<M_Good_Item> items)
        {
            // Ceiling of Count / MaxCloumn: 5 items give 1 and 6 give 2. An empty list gives 1,
            // since -1 / 5 truncates to 0.
            return (items.Count - 1) / MaxCloumn + 1;
        }


        /// <summary>
        /// 方位信息
        /// </summary>
        public class GoodsInfo
        {
            public int Index;
            public float Distance;
        }

        /// <summary>
        /// Stops the drop coroutines after base disposal and drops the reference; a second call
        /// returns at the guard.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            coroutineManager.StopAllCoroutines();
            this.coroutineManager = null;
        }
    }
}
