/*
 * Tracks how many panels and parts are still unallocated and gives derived allocators shared
 * helpers. They choose a part's orientation for a free rectangle, repeat a finished page while
 * stock lasts, rank two results by total panel cost and then by cut count, and map page indices to
 * planned panel IDs. Fit_All checks whether a set of parts fits one panel by trying orderings of
 * its first six parts. The arrays are sized from MainD's lists when an instance is created, and
 * NokoriPanel, NokoriBuhin, PanelPlan and t must be filled before the helpers that read them run.
 */
using System.Collections.Generic;
using System.Linq;

namespace パネルカット案内人
{
    public abstract class AutoCutBase
    {
        /// <summary>
        /// Remaining stock per panel ID; SamePageCopy decrements it and buhin_too_large only
        /// considers panels whose entry is nonzero.
        /// </summary>
        protected int[] NokoriPanel = new int[MainD.Panel_list.Count];
        protected int[] NokoriBuhin = new int[MainD.CutData_list.Count];
        /// <summary>
        /// Planned sheet count per panel ID, read cumulatively by Next_Bpid.
        /// </summary>
        protected int[] PanelPlan = new int[MainD.Panel_list.Count];
        /// <summary>
        /// Maps a position in a part-count array (such as Wbuhin.Buhinsu) to a part ID in
        /// MainD.CutData_list; Fit_All and Reorder read part IDs through it.
        /// </summary>
        protected int[] t = new int[MainD.CutData_list.Count];

        // 部品の回転提案（部品ベース）
        protected bool SuggestTY(AssignCommon AC, int page, int fid, int bid)
        {
            //回転しない提案：回転の提案を得た場合で回転させない
            if (!MainD.CutData_list[bid].KTY)
            {
                return true;
            }
            InData indata;
            FreeR tfreeR;

            indata = MainD.CutData_list[bid];
            tfreeR = AC.All_FreeRect_list[page][fid];

            //部品の縦横が、領域の縦横に入る場合
            if ((indata.Height + MainD.Cut_Width <= tfreeR.Height) && (indata.Width + MainD.Cut_Width <= tfreeR.Width))
            {
                //部品の回転で、領域の入るかどうかで判定
                if ((indata.Height + MainD.Cut_Width > tfreeR.Width) || (indata.Width + MainD.Cut_Width > tfreeR.Height))
                {
                    return true;    // 回転すると領域に入らない場合
                }
            }

            //部品の縦横が、領域の横縦に入る場合
            if ((indata.Width + MainD.Cut_Width <= tfreeR.Height) && (indata.Height + MainD.Cut_Width <= tfreeR.Width))
            {
                //部品の回転で、領域の入るかどうかで判定
                if ((indata.Width + MainD.Cut_Width > tfreeR.Width) || (indata.Height + MainD.Cut_Width > tfreeR.Height))
                {
                    return false;    // 回転しないと領域に入らない場合
                }
            }

            //左隣の提案を検索
            int index = AC.Type_of_Point(page, tfreeR.X - 1, tfreeR.Y);
            if (index >= 0)
            {
                AllocD allocD = AC.Get_AllocD(page, index);

                //提案が同じ部品の場合は、回転モードを合わせる
                if (allocD.ID == bid)
                {
                    return TYmode(allocD);
                }
            }

            //上の部品の提案を検索
            index = AC.Type_of_Point(page, tfreeR.X, tfreeR.Y - 1);
            if (index >= 0)
            {
                AllocD allocD = AC.Get_AllocD(page, index);

                if (allocD.ID == bid)
                {
                    return TYmode(allocD);
                }
            }

            //提案なしの場合は、数が多い方向に合わせる

            //fid回転で個数カウント
            int side1, side2;
            // Example with kerf 2, free 100x50 and part 30x20: unrotated gives (int)(100/32)=3 by
            // (int)(50/22)=2, so 6. Rotated gives (int)(100/22)=4 by (int)(50/32)=1, so 4. 6 is
            // not less than 4, so true. Ties also give true.
            int Cut_count_0 = 0;
            int Cut_count_1 = 0;
            side1 = (int)(tfreeR.Width / (indata.Width + MainD.Cut_Width));
            side2 = (int)(tfreeR.Height / (indata.Height + MainD.Cut_Width));
            Cut_count_0 = side1 * side2;

            //i=1回転で個数カウント
            side1 = (int)(tfreeR.Width / (indata.Height + MainD.Cut_Width));
            side2 = (int)(tfreeR.Height / (indata.Width + MainD.Cut_Width));
            Cut_count_1 = side1 * side2;

            if (Cut_count_1 > Cut_count_0)
            {
                return false;
            }

            return true;
        }

        private bool TYmode(AllocD ad)
        {
            // An allocation's stored height equals the part's height plus kerf only when it was
            // placed unrotated. This is an exact float comparison, and anything else reads as
            // rotated.
            float indata_Height = MainD.CutData_list[ad.ID].Height;
            //切りしろを含んでいる場合は、回転モードをtrueにする
            if (ad.Height == indata_Height + MainD.Cut_Width)
            {
                return true;
            }

            return false;
        }

        //同一面積上に同一パネルASSIGNを敷き詰める
        protected int SamePageCopy(AssignCommon AC, int page, int[] usedB)
        {
            // Copies the page while every part count in NokoriBuhin covers usedB (indexed the same
            // way) and the page's panel has stock. Example: remaining parts {4,2}, usedB {2,1} and
            // 5 panels give 2 copies, leaving {0,0} and 3 panels.
            int copies = 0;
            bool enough = true;
            // The panel ID is read once from the starting page and used for every copy.
            int pid = AC.All_Alloc_list[page].Pid;
            while (enough)
            {
                //部品が足りない場合
                for (int i = 0; i < usedB.Length; i++)
                {
                    if (NokoriBuhin[i] < usedB[i])
                    {
                        enough = false;
                    }
                }
                //パネルが足りない場合    
                if (NokoriPanel[pid] == 0)
                {
                    enough = false;
                }

                if (enough)
                {
                    //部品とパネルを指定数消費してコピーする
                    AC.CopyPage(page);
                    for (int i = 0; i < usedB.Length; i++)
                    {
                        NokoriBuhin[i] -= usedB[i];
                    }
                    NokoriPanel[pid]--;
                    copies++;
                    //次を指定
                    page++;
                }
            }
            return copies;
        }

        //割付終了
        protected bool Wariate_End()
        {
            // Empty or non-positive counts all mean done; only a positive remainder keeps
            // allocation going.
            for (int i = 0; i < NokoriBuhin.Length; i++)
            {
                if (NokoriBuhin[i] > 0)
                {
                    return false;
                }
            }
            return true;
        }

        //パネルの枚数
        protected int[] Count_Panel(List<Panel_AllocD> alloc_list)
        {
            // Item Pid values must be valid panel indices, or the increment is out of range.
            int[] TP = new int[MainD.Panel_list.Count];
            foreach (Panel_AllocD item in alloc_list)
            {
                TP[item.Pid]++;
            }

            return TP;
        }

        //金額面積比較
        protected int Good_Result(List<Panel_AllocD> result1, List<Panel_AllocD> result2)
        {
            // Returns -1 when result1 is better and 1 when result2 is. An empty list loses, and if
            // both are empty result1 is preferred.
            if (result2.Count == 0)
            {
                return -1;
            }
            if (result1.Count == 0)
            {
                return 1;
            }

            double Goukei1 = 0;
            double Goukei2 = 0;

            foreach (Panel_AllocD pad in result1)
            {
                Goukei1 += Get_Cost(pad.Pid);
            }
            foreach (Panel_AllocD pad in result2)
            {
                Goukei2 += Get_Cost(pad.Pid);
            }
            // Lower total cost wins. Only on an exact tie does the lower total cut count decide,
            // for example costs 300 against 300 with cuts 12 against 15 returns -1.
            if (Goukei1 < Goukei2)
            {
                return -1;
            }
            if (Goukei1 > Goukei2)
            {
                return 1;
            }
            int Cuts1, Cuts2;
            Cuts1 = 0;
            Cuts2 = 0;
            foreach (Panel_AllocD pad in result1)
            {
                Cuts1 += pad.Cut;
            }
            foreach (Panel_AllocD pad in result2)
            {
                Cuts2 += pad.Cut;
            }
            if (Cuts1 < Cuts2)
            {
                return -1;
            }
            if (Cuts1 > Cuts2)
            {
                return 1;
            }

            return 0;
        }

        //パネルの金額/面積設定
        protected double Get_Cost(int pid)
        {
            double E;
            // The Kakaku setting chooses between ranking by panel price and ranking by panel area.
            if (MainD.Kakaku)
            {
                E = MainD.Panel_list[pid].Money;
            }
            else
            {
                E = MainD.Panel_list[pid].PMen;
            }
            return E;
        }

        //ページA,ページBがどアサインに対応するか返す
        //ABの初期値(左からAB、B,B,B,Aor左からAB、A,A,A,B)
        protected int Next_Bpid(int page, int BS)
        {
            // Walks PanelPlan's cumulative counts to find which panel the page falls into. With
            // PanelPlan {2,3} and BS 1, pages 0–1 give 0 and pages 2–4 give 1. With any other BS
            // the scan starts from the last panel, so pages 0–2 give 1 and pages 3–4 give 0. Pages
            // beyond the total give -1.
            if (BS == 1)
            {
                int planned = 0;
                for (int i = 0; i < PanelPlan.Length; i++)
                {
                    planned += PanelPlan[i];
                    if (page + 1 <= planned)
                    {
                        return i;
                    }
                }
            }
            else
            {
                int planned = 0;
                for (int i = PanelPlan.Length - 1; i >= 0; i--)
                {
                    planned += PanelPlan[i];
                    if (page + 1 <= planned)
                    {
                        return i;
                    }

                }
            }
            return -1;//ありえないはず
        }

        //buhinがパネルに入るか判定
        //パネルより大きい部品だけを検索したい
        protected bool buhin_too_large(int bid)
        {
            // Also returns true when every panel's stock is zero, since no panel is then checked.
            for (int l = 0; l < MainD.Panel_list.Count; l++)
            {
                if (NokoriPanel[l] != 0 && Utility.Buhin_in_Panel(l, bid))
                {
                    return false;
                }
            }
            return true;
        }

        // パネルに収めるための処理
        protected bool Fit_All(int Pid, AllocKoho Wbuhin)
        {
            //最適化ではなく、収まればいいからシンプル桁数ごとにループして部品に展開する
            //収まらなければ並びを戻して再開を繰り返す


            //収まらない場合は、パネルが小さすぎる
            //PidのPanelを使って、Wbuhinが入るだけのアサインをつくる
            double sumB = 0;
            // Quick rejection: the running sum of part area times count is compared with the panel
            // area after each part type, so the loop stops as soon as the total exceeds it.
            double sumP = MainD.Panel_list[Pid].PMen;
            AssignCommon AC;


            for (int i = 0; i < Wbuhin.Buhinsu.Length; i++)
            {
                int bid = t[i];
                sumB += MainD.CutData_list[bid].BMen * Wbuhin.Buhinsu[i];
                //パネル大きさを超える場合はNG
                if (sumP < sumB)
                {
                    return false;
                }
            }

            //空のアサインを用意して、並びを一番大きく必要な数を取れるように変化させて試してみる
            AC = new AssignCommon(new List<Panel_AllocD>(), Pid);

            List<List<int>> result = Reorder(Wbuhin.Buhinsu);
            for (int j = 0; j < result.Count; j++)
            {
                //アサインページはクリアしておく
                AC.All_Clear();
                List<int> reordered = result[j];
                bool allPlaced = true;

                //仮アサインのための処理を実行
                //用意したリストを変更して、部品割付を行う
                for (int i = 0; i < reordered.Count; i++)
                {
                    int bid = reordered[i];
                    int fid = AC.FreePos(0, bid, -1);

                    //0ページに置かれなかったらループを終わる
                    if (fid < 0)
                    {
                        allPlaced = false;
                        break;
                    }
                    //回転は提案に合わせて加える
                    bool ty = SuggestTY(AC, 0, fid, bid);
                    AC.Add_Data(0, fid, bid, ty);

                    //未使用リストを再生成する
                    AC.Make_FreeList(0, 1);
                }

                //置けなかった並びは次へ
                if (!allPlaced)
                {
                    continue;
                }

                //カット長計算
                int cut = AC.CutPossible(0);
                if (cut != -1)
                {
                    //カット数を設定
                    AC.Set_CutCount(0, cut);

                    // 割り当てを使うためにセットして終了
                    Wbuhin.Narabi = AC.All_Alloc_list[0];
                    return true;
                }

            }

            //カット長が入るLISTが出力されなければ、終了

            return false;
        }

        private List<List<int>> Reorder(int[] blist)
        {
            List<int> first;
            List<int> second;
            List<int> list1 = new List<int>();

            //使用するのはコピーした配列
            int[] usedCounts = blist.ToArray();

            for (int j = 0; j < blist.Length; j++)
            {
                while (usedCounts[j] > 0)
                {
                    // Copies of the same part end up adjacent, which the duplicate skip in
                    // Backtrack relies on.
                    list1.Add(t[j]);
                    usedCounts[j]--;
                }
            }
            //先頭6個だけを並び替えの対象とする
            if (list1.Count >= 6)
            {
                first = list1.Take(6).ToList();
                second = list1.Skip(6).ToList();
            }
            else
            {
                first = new List<int>(list1);
                second = new List<int>();
            }

            List<List<int>> result = new List<List<int>>();
            bool[] used = new bool[first.Count];
            List<int> path = new List<int>();
            // The first part is fixed at the head of every ordering. first[0] is read
            // unconditionally, so blist must hold at least one positive count.
            path.Add(first[0]);
            used[0] = true;
            Backtrack(first, path, used, result, second);
            return result;
        }

        private void Backtrack(List<int> nums, List<int> path, bool[] used, List<List<int>> result, List<int> numB)
        {
            if (path.Count == nums.Count)
            {
                List<int> ordering = new List<int>(path);
                ordering.AddRange(numB);
                result.Add(ordering);
                return;
            }

            // Index 0 is already in the path, so the loop starts at 1.
            for (int i = 1; i < nums.Count; i++)
            {
                if (used[i])
                {
                    continue;
                }

                // Skips a value equal to its unused left neighbour so identical parts do not
                // produce repeated orderings. Example: [A,A,B] yields only [A,A,B] and [A,B,A],
                // because index 0 is always marked used.
                if (i > 0 && nums[i] == nums[i - 1] && !used[i - 1])
                {
                    continue;
                }

                used[i] = true;
                path.Add(nums[i]);

                Backtrack(nums, path, used, result, numB);

                // Undoes the choice so the next index can be tried at this depth.
                path.RemoveAt(path.Count - 1);
                used[i] = false;
            }
        }

        protected List<Panel_AllocD> DeepCopyPanelAllocDataList(List<Panel_AllocD> originalList)
        {
            // Each element is replaced by its own DeepCopy, so the returned list can be changed
            // without affecting originalList's elements through the list.
            return originalList.Select(panel => panel.DeepCopy()).ToList();
        }
    }
}
