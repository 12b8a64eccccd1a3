/*
 * Holds the layout pages of one packing attempt and the free rectangles of each page, and answers
 * geometry questions about them. All_Alloc_list and All_FreeRect_list are kept index-parallel: the
 * methods that add, insert or remove a page do so in both. Parts are placed with Add_Data at the
 * corner of a free rectangle, and Make_FreeList must then rebuild that page's free rectangles
 * before FreePos searches them again. CutPossible checks whether a page can be cut apart with
 * straight through-cuts and counts those cuts. Panel and part sizes are all enlarged by
 * MainD.Cut_Width, which reserves one kerf per part.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace パネルカット案内人
{
	public class AssignCommon
    {
        /// <summary>
        /// Refers to the list the caller passed in, so edits here are seen by the caller until
        /// Change_Alloclist replaces it with a copy.
        /// </summary>
        public List<Panel_AllocD> All_Alloc_list { get; protected set; }//外部のものが指されるようになる
		/// <summary>
		/// One free-rectangle list per page, at the same index as that page.
		/// </summary>
		public List<List<FreeR>> All_FreeRect_list { get; } = new List<List<FreeR>>();
        /// <summary>
        /// Scratch fields. Add_Data and FreePos point FreeRect_list at a page's own list, and
        /// All_Clear reuses it.
        /// </summary>
        private FreeR FreeRect = new FreeR();
        private List<FreeR> FreeRect_list = new List<FreeR>();
		#region //新規
		/// <summary>
		/// 新規
		/// </summary>
		public AssignCommon(List<Panel_AllocD> all_alloc_list, int pid)
        {
            All_Alloc_list = all_alloc_list;
			// The caller's list is cleared and reused, so any pages it held are lost.
			All_Alloc_list.Clear();//板リストクリア

            All_Alloc_list.Add(new Panel_AllocD());
            All_Alloc_list[0].Pid = pid;
            // FreeR is built as (x, y, height, width) throughout. The panel counts as its size
            // plus Cut_Width, as each part does, so parts that fill the panel exactly still fit.
            // For example, a 1000-wide panel with kerf 3 holds two 497-wide parts, since 2 × 500 =
            // 1003.
            FreeRect = new FreeR(0, 0, MainD.Panel_list[pid].Height + MainD.Cut_Width, MainD.Panel_list[pid].Width + MainD.Cut_Width);
            FreeRect_list.Add(FreeRect);//フリーリストに残された板の短冊を追加

            All_FreeRect_list.Add(FreeRect_list);//板ごとにフリーリストを追加
        }
		#endregion
		#region　//コピー
		/// <summary>
		/// コピー
		/// </summary>
		public AssignCommon(List<Panel_AllocD> all_alloc_list)
        {
            // Wraps an existing page list without copying it and builds each page's free list. The
            // placeholder list added for each page is then replaced by Make_FreeList.
            All_Alloc_list = all_alloc_list;
            for (int i = 0; i < All_Alloc_list.Count; i++)
            {
                FreeR FreeRect = new FreeR();
                List<FreeR> FreeRect_list = new List<FreeR>();
                FreeRect_list.Add(FreeRect);
                All_FreeRect_list.Add(FreeRect_list);
                Make_FreeList(i, 1);
            }
        }
		#endregion
		#region //Dataを追加
		/// <summary>
		/// 板にデータを追加
		/// </summary>
		public void Add_Data(int page, AllocD data)
        {     
            // Appends the part without touching the free list.
            All_Alloc_list[page].AllocData_list.Add(data);        
        }
		#endregion
		#region  //Dataを追加
		/// <summary>
		/// 板にデータを追加
		/// </summary>
		public void Add_Data(int Page, int fid, int cid, bool TY)
        {
            // Puts part cid at the top-left corner of free rectangle fid. TY false swaps width and
            // height, turning the part a quarter turn. The free list is not updated, so
            // Make_FreeList must run before the next placement on this page.
            AllocD add_data = new AllocD();
            FreeRect_list = All_FreeRect_list[Page];
            add_data.X = FreeRect_list[fid].X;
            add_data.Y = FreeRect_list[fid].Y;
            if (TY)
            {
                add_data.Height = MainD.CutData_list[cid].Height + MainD.Cut_Width;
                add_data.Width = MainD.CutData_list[cid].Width + MainD.Cut_Width;
            }
            else
            {
                add_data.Height = MainD.CutData_list[cid].Width + MainD.Cut_Width;
                add_data.Width = MainD.CutData_list[cid].Height + MainD.Cut_Width;
            }
            add_data.ID = cid;
            All_Alloc_list[Page].AllocData_list.Add(add_data);
        }
		#endregion
		#region //使用されている板の消費可能性
		/// <summary>
		/// 使用されている板の消費可能性
		/// </summary>
		public int CutPossible(int page)
        {
            int pid = All_Alloc_list[page].Pid;
            // Returns the number of straight cuts needed to separate the page's parts, or -1 if
            // they cannot be separated that way.
            return Cutcount(page, 0, 0, MainD.Panel_list[pid].Width, MainD.Panel_list[pid].Height);
        }
        #endregion
        #region //Cutに関する情報solution
        /// <summary>
        /// Cutに関する情報solution
        /// </summary>
	
	
        private int Cutcount(int page, float fx, float fy, float lx, float ly)
        {
            // Works on the region [fx,lx) × [fy,ly) and considers only the parts whose top-left
            // corner lies inside it.
            List<AllocD> ADlist = All_Alloc_list[page].AllocData_list;

            List<int> KouhoList = new List<int>();
            //四隅の設定内か調べてリスト作成
            for (int i = 0; i < ADlist.Count; i++)
            {
                if (fx <= ADlist[i].X && ADlist[i].X < lx && fy <= ADlist[i].Y && ADlist[i].Y < ly)
                    KouhoList.Add(i);
            }

            // For up to three parts the count is taken from the number alone, one cut fewer than
            // parts, without checking positions.
            if (KouhoList.Count <= 1)
            {
                return 0;
            }
            if (KouhoList.Count == 2)
            {
                return 1;
            }
            if (KouhoList.Count == 3)
            {
                return 2;
            }
            // Tries a vertical cut at each part's right edge. A cut is allowed when no part in the
            // region straddles it and parts lie on both sides; both halves are then counted
            // recursively, and the first cut whose halves both succeed is used. Example: four 100
            // × 100 parts in a 2 × 2 grid split at x = 100 into two regions of two parts, giving 1
            // + 1 + 1 = 3 cuts.
            for (int i = 0; i < KouhoList.Count; i++)
            {
                int hid = KouhoList[i];
                float ps = ADlist[hid].X + ADlist[hid].Width;
                int l = 0;
                int r = 0;
                bool crossed = false;
                for (int j = 0; j < KouhoList.Count; j++)
                {
                    int hd = KouhoList[j];
                    if (ADlist[hd].X < ps && ps < ADlist[hd].X + ADlist[hd].Width)
                    {
                        crossed = true;
                        break;
                    }
                    // The part that defines ps always counts to l, so only r decides whether
                    // anything lies to the right.
                    if (ADlist[hd].X < ps)
                    {
                        l++;
                    }
                    else
                    {
                        r++;
                    }
                }
                if (!crossed && l != 0 && r != 0)
                {
                    int l2 = Cutcount(page, fx, fy, ps, ly);
                    if (l2 != -1)
                    {
                        int r2 = Cutcount(page, ps, fy, lx, ly);
                        if (r2 != -1)
                        {
                            return l2 + r2 + 1;
                        }
                    }
                }
            }
            // The same search with horizontal cuts at each part's bottom edge.
            for (int i = 0; i < KouhoList.Count; i++)
            {
                int hid = KouhoList[i];
                float ps = ADlist[hid].Y + ADlist[hid].Height;
                int up = 0;
                int low = 0;
                bool crossed = false;
                for (int j = 0; j < KouhoList.Count; j++)
                {
                    int hd = KouhoList[j];
                    if (ADlist[hd].Y < ps && ps < ADlist[hd].Y + ADlist[hd].Height)
                    {
                        crossed = true;
                        break;
                    }
                    if (ADlist[hd].Y < ps)
                    {
                        up++;
                    }
                    else
                    {
                        low++;
                    }
                }
                if (!crossed && up != 0 && low != 0)
                {
                    int u2 = Cutcount(page, fx, fy, lx, ps);
                    if (u2 != -1)
                    {
                        int l2 = Cutcount(page, fx, ps, lx, ly);
                        if (l2 != -1)
                        {
                            return u2 + l2 + 1;
                        }
                    }
                }
            }
            // No straight cut separates this region.
            return -1;

        }
		#endregion
		#region //CutIDを指定
		/// <summary>
		/// CutIDを指定
		/// </summary>
		public void Set_CutCount(int page, int cutsu)
        {
           All_Alloc_list[page].Cut = cutsu;
        }
		#endregion
		#region //新たに板の配置を追加する
		/// <summary>
		/// 新たに板の配置を追加する
		/// </summary>

		public void Add_NewPage(int pid)
        {
            // Appends an empty page of panel type pid to both lists, with one free rectangle
            // covering the whole panel plus kerf.
            FreeR FreeRect = new FreeR(0, 0, MainD.Panel_list[pid].Height + MainD.Cut_Width, MainD.Panel_list[pid].Width + MainD.Cut_Width);
            List<FreeR> FreeRect_list = new List<FreeR>();
            FreeRect_list.Add(FreeRect);
            All_FreeRect_list.Add(FreeRect_list);//板ごとにフリーリストを追加

            All_Alloc_list.Add(new Panel_AllocD());
            int count = All_Alloc_list.Count - 1;
            All_Alloc_list[count].Pid = pid;
        }
		#endregion
		#region //新たに板の配置をある所に行う。
		/// <summary>
		/// 新たに板の配置をある所に行う。
		/// </summary>

		public void Insert_NewPage(int idx, int pid)
        {
            // Inserts at idx in both lists so that they stay parallel.
            FreeR FreeRect = new FreeR(0, 0, MainD.Panel_list[pid].Height + MainD.Cut_Width, MainD.Panel_list[pid].Width + MainD.Cut_Width);
            List<FreeR> FreeRect_list = new List<FreeR>();
            FreeRect_list.Add(FreeRect);
            All_FreeRect_list.Insert(idx, FreeRect_list);//板ごとにフリーリストを追加

            All_Alloc_list.Insert(idx, new Panel_AllocD());
            All_Alloc_list[idx].Pid = pid;
        }
		#endregion
		#region //最後に追加された板配置を削除する。
		/// <summary>
		/// 最後に追加された板配置を削除する。
		/// </summary>
		public void Remove_NewPage()
        {
            // Removes the last page from both lists; this undoes Add_NewPage or CopyPage.
            All_FreeRect_list.RemoveAt(All_FreeRect_list.Count - 1);
            All_Alloc_list.RemoveAt(All_Alloc_list.Count - 1);
        }
		#endregion
		#region //指定した板配置をコピーする
		/// <summary>
		/// 指定した板配置をコピーする
		/// </summary>
		public void CopyPage(int page)
        {
            // Appends a deep copy of the page and of its free list, so editing the copy leaves the
            // original alone; the copy's Cut starts again at 0.
            Panel_AllocD Paneldata = All_Alloc_list[page].DeepCopy();
            Paneldata.Cut = 0;
            List<FreeR> FreeRList = DeepCopyFRList(All_FreeRect_list[page]); 
            All_Alloc_list.Add(Paneldata);
            All_FreeRect_list.Add(FreeRList);
        }
		#endregion
		#region //現在残している板配置が確定状態であることが前提
		//現在残している板配置が確定状態であることが前提
		/// <summary>
		/// フリーリストを作成する。(現在残している板配置が確定状態であることが前提)
		/// </summary>
		public void Make_FreeList(int page, int direct)
        {
            // Rebuilds the page's free rectangles from its parts in four steps. It takes
            // candidates from each part's top-right and bottom-left corners and from (0,0),
            // removes candidates held inside another, splits candidates that have a part's corner
            // inside them, and sorts the result. The old list object is cleared before a new list
            // replaces it, so any other reference to it ends up empty.
            List<FreeR> FreeR_list = All_FreeRect_list[page];

            FreeR_list.Clear();
            List<AllocD> AD_list = All_Alloc_list[page].AllocData_list;
            int pid = All_Alloc_list[page].Pid;
            if (AD_list.Count == 0)
            {
                FreeR FreeRect = new FreeR(0, 0, MainD.Panel_list[pid].Height + MainD.Cut_Width, MainD.Panel_list[pid].Width + MainD.Cut_Width);
                FreeR_list.Add(FreeRect);
                return;
            }
            List<FreeR> tempFreeR_list = new List<FreeR>();
            //AD_listをもとにtempFreeRect_listを作る。
            foreach (var AD in AD_list)
            {
                //右のフリー領域
                float xp, yp;
                xp = AD.X + AD.Width;
                yp = AD.Y;
                if (Type_of_Point(page, xp, yp) == -1)//(xp,yp)の中に何もなければ    
                {
                    //上の制限
                    if (Y_Uppos(page, xp, yp) == 0)   //for cutpoint 
                    {
                        yp = 0;
                    }
                    float fpx = 0, fpy = 0;
                    (fpx, fpy) = FreeLastPos(page, xp, yp);
                    // FreeLastPos gives the far x and y limits, so width and height run to the
                    // nearest part or to the panel edge.
                    FreeR FreeRect = new FreeR(xp, yp, fpy - yp, fpx - xp);
                    tempFreeR_list.Add(FreeRect);
                }
                //下の空き領域
                xp = AD.X;
                yp = AD.Y + AD.Height;
                if (Type_of_Point(page, xp, yp) == -1)
                {
                    //左の制限
                    if (X_Leftpos(page, xp, yp) == 0)   //for cutpoint 
                    {
                        xp = 0;
                    }
                    float fpx = 0, fpy = 0;
                    (fpx, fpy) = FreeLastPos(page, xp, yp);
                    FreeR FreeRect = new FreeR(xp, yp, fpy - yp, fpx - xp);
                    tempFreeR_list.Add(FreeRect);

                }

            }     
            if (Type_of_Point(page, 0, 0) == -1)
            {
                //一番左上のfreeラインを追加
                float fpx = 0, fpy = 0;
                (fpx, fpy)= FreeLastPos(page, 0, 0);
                FreeR FreeRect = new FreeR(0, 0, fpy, fpx);//(0,0)から右が仕える->左右チェック時に調整
                tempFreeR_list.Add(FreeRect);
            }
            //長方形で包含されたなら削除する。（あとのものを削除する。）
			for (int i = 0; i < tempFreeR_list.Count; i++)
            {
                FreeR FreeRect = tempFreeR_list[i];
                for (int j = 0; j < tempFreeR_list.Count; j++)
                {
                    if (i != j)
                    {
                        FreeR FreeRect2 = tempFreeR_list[j];
                        if (FreeRect.X <= FreeRect2.X && FreeRect2.X + FreeRect2.Width <= FreeRect.X + FreeRect.Width
                            && FreeRect.Y <= FreeRect2.Y && FreeRect2.Y + FreeRect2.Height <= FreeRect.Y + FreeRect.Height)
                        {
                            tempFreeR_list.RemoveAt(j);
                            j--;
                            if(j<i)
                            {
                                i--;
                            }
                        }
                    }
                }
            }
            List<FreeR> tempFreeR_list2 = new List<FreeR>();
            foreach (var FreeRect in tempFreeR_list)
            {
                int j;
                // A candidate with a part's top-left corner strictly inside it is split into the
                // strip above that corner and the strip left of it; only the first such part is
                // used. Example: a candidate at (0,0) of width 500 and height 400 with a part at
                // (200,100) gives 500 × 100 and 200 × 400.
                for (j = 0; j < AD_list.Count; j++)
                {
                    AllocD AD = AD_list[j];
                    if (FreeRect.X < AD.X && AD.X < FreeRect.X + FreeRect.Width &&
                        FreeRect.Y < AD.Y && AD.Y < FreeRect.Y + FreeRect.Height  )
                    {
                        break;
                    }
                }
                if (j < AD_list.Count)
                {
                    AllocD AD = AD_list[j];
                    FreeR FreeRect2 = new FreeR(FreeRect.X, FreeRect.Y, FreeRect.Height, FreeRect.Width);
                    FreeRect.Height = AD.Y - FreeRect.Y;
                    tempFreeR_list2.Add(FreeRect);
                    FreeRect2.Width = AD.X - FreeRect.X;
                    tempFreeR_list2.Add(FreeRect2);
                }
                else
                {
                    tempFreeR_list2.Add(FreeRect);
                }

            }
            // direct 1 sorts by rows, top first and then left to right; any other value sorts by
            // columns.
            if (direct == 1)
                FreeR_list = tempFreeR_list2
				     .OrderBy(item => item.Y)
						.ThenBy(item => item.X)
						.ToList();
            else
                FreeR_list = tempFreeR_list2
				     .OrderBy(item => item.X)
						.ThenBy(item => item.Y)
						.ToList();
            All_FreeRect_list[page] = FreeR_list;
        }
		#endregion
		#region //為念
		/// <summary>
		/// フリーリストを作成する。(現在残している板配置が確定状態であることが前提)
		/// 為念
		/// </summary>
		public void Make_FreeList2(int page)
        {
            // Same rebuild as Make_FreeList, except for three points. A corner rectangle stays
            // where it is, and a second one is added from y = 0 or x = 0 when that column or row
            // is clear. Candidates held inside others are not removed. The order is always by
            // rows.
            List<FreeR> FreeR_list = All_FreeRect_list[page];

            FreeR_list.Clear();
            List<AllocD> AD_list = All_Alloc_list[page].AllocData_list;
            int pid = All_Alloc_list[page].Pid;
            if (AD_list.Count == 0)
            {
                FreeR FreeRect = new FreeR(0, 0, MainD.Panel_list[pid].Height + MainD.Cut_Width, MainD.Panel_list[pid].Width + MainD.Cut_Width);
                FreeR_list.Add(FreeRect);
                return;
            }
            List<FreeR> tempFreeR_list = new List<FreeR>();
            //AD_listをもとにtempFreeRect_listを作る。
            foreach (var AD in AD_list)
            {
                //右のフリー領域
                float xp, yp;
                xp = AD.X + AD.Width;
                yp = AD.Y;
                if (Type_of_Point(page, xp, yp) == -1)//(xp,yp)の中に何もなければ    
                {      
                    float fpx = 0, fpy = 0;
                    (fpx, fpy) = FreeLastPos(page, xp, yp);
                    FreeR FreeRect = new FreeR(xp, yp, fpy - yp, fpx - xp);
                    tempFreeR_list.Add(FreeRect);
                    //上の制限（なければ起点から）
                    if (yp > 0)
                    {
                        float ups = Y_Uppos(page, xp, yp);
                        if (ups == 0)   
                        {
                            (fpx, fpy) = FreeLastPos(page, xp, ups);
                            FreeR FreeRect2 = new FreeR(xp, ups, fpy  - ups, fpx - xp);
                            tempFreeR_list.Add(FreeRect2);
                        }
                    }
                }
                //下の空き領域
                xp = AD.X;
                yp = AD.Y + AD.Height;
                if (Type_of_Point(page, xp, yp) == -1)
                {
                    float fpx = 0, fpy = 0;
                    (fpx, fpy) = FreeLastPos(page, xp, yp);
                    FreeR FreeRect = new FreeR(xp, yp, fpy - yp, fpx - xp);
                    tempFreeR_list.Add(FreeRect);
                    //左の制限
                    if (xp > 0)
                    {
                        float lps = X_Leftpos(page, xp, yp);
                        if (lps == 0)
                        {
                            (fpx, fpy) = FreeLastPos(page, lps, yp);
                            FreeR FreeRect2 = new FreeR(lps, yp, fpy - yp, fpx - lps);
                            tempFreeR_list.Add(FreeRect2);
                        }
                    }
                }

            }
            if (Type_of_Point(page, 0, 0) == -1)
            {
                //一番左上のfreeラインを追加
                float fpx = 0, fpy = 0;
                (fpx, fpy) = FreeLastPos(page, 0, 0);
                FreeR FreeRect = new FreeR(0, 0, fpy, fpx);//(0,0)から右が仕える->左右チェック時に調整
                tempFreeR_list.Add(FreeRect);
            }
            List<FreeR> tempFreeR_list2 = new List<FreeR>();
            foreach (var FreeRect in tempFreeR_list)
            {
                int j;
                for (j = 0; j < AD_list.Count; j++)
                {
                    AllocD AD = AD_list[j];
                    if (FreeRect.X < AD.X && AD.X < FreeRect.X + FreeRect.Width &&
                        FreeRect.Y < AD.Y && AD.Y < FreeRect.Y + FreeRect.Height)
                    {
                        break;
                    }
                }
                if (j < AD_list.Count)
                {
                    AllocD AD = AD_list[j];
                    FreeR FreeRect2 = new FreeR(FreeRect.X, FreeRect.Y, FreeRect.Height, FreeRect.Width);
                    FreeRect.Height = AD.Y - FreeRect.Y;
                    tempFreeR_list2.Add(FreeRect);
                    FreeRect2.Width = AD.X - FreeRect.X;
                    tempFreeR_list2.Add(FreeRect2);
                }
                else
                {
                    tempFreeR_list2.Add(FreeRect);
                }

            }
           FreeR_list = tempFreeR_list2
				     .OrderBy(item => item.Y)
						.ThenBy(item => item.X)
						.ToList();
            All_FreeRect_list[page] = FreeR_list;
        }
		#endregion








		#region //フリーリストからBuhinを入れられる場所を探索
		/// <summary>
		/// フリーリストからBuhinを入れられる場所を探索。（探索開始pos：フリーリストpos+1）
		/// </summary>
		public int FreePos(int page, int cid,int fid)
        {
            // Scans from fid + 1, so passing -1 searches the whole list. A rectangle qualifies if
            // the part plus kerf fits as given or, when the part's KTY is set, turned. The
            // returned index does not tell which orientation fitted.
            FreeRect_list = All_FreeRect_list[page];
            for (int i = fid + 1; i < FreeRect_list.Count; i++)//for arranging in fid already scaned  
            {
                FreeR FreeRect = FreeRect_list[i];
                if (FreeRect.Height >= MainD.CutData_list[cid].Height + MainD.Cut_Width && FreeRect.Width >= MainD.CutData_list[cid].Width + MainD.Cut_Width)
                {
                    return i;
                }
                if (MainD.CutData_list[cid].KTY)//縦横で異なる可能性がある時だけ行う
                {
                    if (FreeRect.Width >= MainD.CutData_list[cid].Height + MainD.Cut_Width && FreeRect.Height >= MainD.CutData_list[cid].Width + MainD.Cut_Width)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
        #endregion      
        #region  //点にデータのID番号を取得：-1:なし -2:範囲外
		/// <summary>
		/// 点にデータのID番号を取得：-1:なし -2:範囲外
		/// </summary>
		public int Type_of_Point(int page, float xp, float yp)
        {
            // The bounds are the panel plus kerf, and part areas are half-open, so a point on a
            // part's right or bottom edge does not belong to that part. Returns the first part in
            // list order that covers the point.
            int pid = All_Alloc_list[page].Pid;
            List<AllocD> AD_list = All_Alloc_list[page].AllocData_list;
            if (xp < 0 || xp >= MainD.Panel_list[pid].Width + MainD.Cut_Width || yp < 0 || yp >= MainD.Panel_list[pid].Height + MainD.Cut_Width)
			return -2;
			for (int i=0;i<AD_list.Count;i++)
			{
				AllocD AD=AD_list[i];
				if(AD.X<=xp && xp<AD.X+AD.Width && AD.Y<=yp && yp<AD.Y+AD.Height)
					return i;
			}
            return -1;
        }
		#endregion
		#region //高さの制限を探る
		/// <summary>
		/// 高さの制限を探る
		/// </summary>
		public float Y_Uppos(int page, float xp, float yp)
        {
            // Among parts covering column xp that start above yp, returns the bottom edge of one
            // of them, preferring parts that start lower. The result is 0 only when there is no
            // such part, given positive heights. Example: parts spanning y 0 to 200 and 200 to 350
            // over xp give 350 for yp = 400.
            List<AllocD> AD_list = All_Alloc_list[page].AllocData_list;
            float H_Min = 0;
            foreach (var AD in AD_list)
            {
                if (AD.X <= xp && xp < AD.X + AD.Width && AD.Y < yp && H_Min <= AD.Y)
                {
                    H_Min = AD.Y + AD.Height;
                }
            }
            return H_Min;
        }
		#endregion
		#region //幅の制限を探る
		/// <summary>
		/// 幅の制限を探る
		/// </summary>
		public float X_Leftpos(int page, float xp, float yp)
        {
            // Mirror of Y_Uppos along row yp: returns the right edge of a part that starts left of
            // xp, or 0 when there is none.
            List<AllocD> AD_list = All_Alloc_list[page].AllocData_list;
            float L_Max = 0;
            foreach (var AD in AD_list)
            {
                if (AD.Y <= yp && yp < AD.Y + AD.Height && AD.X < xp && L_Max <= AD.X)
                {
                    L_Max = AD.X + AD.Width;
                }
            }
            return L_Max;
        }
		#endregion
		#region //左の端点にある部品情報を出力
		/// <summary>
		/// 左の端点にある部品情報を出力
		/// </summary>
		public (int,int) ID_Leftpos(int page, float xp, float yp)
        {
            // Among parts covering row yp that start left of xp, picks the one reaching furthest
            // right and returns its list index and part ID, or (-1, -1).
            int ADpos = -1;//見つからない時-1
            int Buhinid=-1;
            List<AllocD> AD_list = All_Alloc_list[page].AllocData_list;
            float L_Max = 0;
            for (int i = 0; i < AD_list.Count; i++)
            {
				AllocD AD=AD_list[i];
                if (AD.Y <= yp && yp < AD.Y + AD.Height && AD.X < xp && L_Max < AD.X + AD.Width)
                {
                    L_Max = AD.X + AD.Width;
                    ADpos = i;
                }
            }
			if (ADpos>=0)
				Buhinid=AD_list[ADpos].ID;
            return (ADpos,Buhinid);
        }
		#endregion
		#region //上の端点にある部品情報を出力
		/// <summary>
		/// 上の端点にある部品情報を出力
		/// </summary>
		public (int,int) ID_Uppos(int page, float xp, float yp)
        {
            // Vertical mirror of ID_Leftpos: picks the part above yp in column xp whose bottom
            // edge is lowest.
            int ADpos = -1;//見つからない時-1
            int Buhinid=-1;
            List<AllocD> AD_list = All_Alloc_list[page].AllocData_list;
            float H_Max = 0;
            for (int i = 0; i < AD_list.Count; i++)
            {
                AllocD AD = AD_list[i];
                if (AD.X <= xp && xp < AD.X + AD.Width && AD.Y < yp && H_Max < AD.Y + AD.Height)
                {
                    H_Max = AD.Y + AD.Height;
                    ADpos = i;
                }
            }
			if (ADpos>=0)
				Buhinid=AD_list[ADpos].ID;
            return (ADpos,Buhinid);
        }
		#endregion
		#region //一片の板の端から端を求める。
		/// <summary>
		/// 一片の板の端から端を求める。
		/// </summary>
		private (float,float) FreeLastPos(int page, float xpos, float ypos)
        {
            // Starts from the panel's far corner, size plus kerf. fpx is pulled back to the left
            // edge of the nearest part to the right on row ypos, and fpy to the top edge of the
            // nearest part below in column xpos. Both are absolute coordinates, so callers
            // subtract the start point. Example: from (300,0), a part at x = 600 on that row gives
            // fpx 600, a width of 300.
            int pid = All_Alloc_list[page].Pid;
            List<AllocD> AD_list = All_Alloc_list[page].AllocData_list;
            float fpx = MainD.Panel_list[pid].Width + MainD.Cut_Width;
            float fpy = MainD.Panel_list[pid].Height + MainD.Cut_Width;
            foreach (var AD in AD_list)
            {
                if (AD.Y <= ypos && ypos < AD.Y + AD.Height && xpos < AD.X && fpx >= AD.X)
                {
                    fpx = AD.X;
                }
                if (AD.X <= xpos && xpos < AD.X + AD.Width && ypos < AD.Y && fpy >= AD.Y)
                {
                    fpy = AD.Y;
                }
            }
            return (fpx,fpy);
        }
		#endregion
		#region //紙面状態を保存
		/// <summary>
		/// 紙面状態を保存
		/// </summary>
		public void Save_Alloc_data(int page,ref Panel_AllocD Plist, ref List<FreeR> Flist)
        {
				// Both values are deep copies assigned to the caller's variables, so later edits
				// to the page leave the saved state unchanged.
				Plist = All_Alloc_list[page].DeepCopy();
				Flist = DeepCopyFRList(All_FreeRect_list[page]);
        }
		#endregion
		#region //紙面状態を復元
		/// <summary>
		/// 紙面状態を復元
		/// </summary>
		public void Restore_Alloc_data(int page, ref Panel_AllocD Plist, ref List<FreeR> Flist)
        {
				// Copies again, so one saved state can be restored any number of times.
				All_Alloc_list[page] = Plist.DeepCopy();
				All_FreeRect_list[page] = DeepCopyFRList(Flist);
        }		
		#endregion
		#region //List<FreeR>のディープコピー生成
		/// <summary>
		/// List<FreeR>のディープコピー生成
		/// </summary>
		private List<FreeR> DeepCopyFRList(List<FreeR> originalList)
		{
			return originalList.Select(freeR => freeR.DeepCopy()).ToList();
		}
		#endregion
		#region //送られたデータのディープコピー (アウトプットをAll_Alloc_listに相当部分に変更）
		/// <summary>
		/// 送られたデータのディープコピー (アウトプットをAll_Alloc_listに相当部分に変更）
		/// </summary>
		public void Change_Alloclist(List<Panel_AllocD> list)
		{
			// The page list becomes a copy and is no longer the caller's list; All_FreeRect_list
			// is left as it was.
			All_Alloc_list=DeepCopyPanelAllocDataList(list);
		}
		#endregion
		#region //データのディープコピーアウプットを生成
		/// <summary>
		/// データのディープコピーアウプットを生成
		/// </summary>
		public List<Panel_AllocD> Save_Alloclist()
		{
			// Returns a deep copy that stays independent of the working pages.
			return DeepCopyPanelAllocDataList(All_Alloc_list);
		}
		#endregion
		#region //リストのディープコピー生成(List<Panel_AllocD>)
		/// <summary>
		/// リストのディープコピー生成(List<Panel_AllocD>)
		/// </summary>
		private List<Panel_AllocD> DeepCopyPanelAllocDataList(List<Panel_AllocD> originalList)//class Panel_AllocD
		{
			return originalList.Select(panel => panel.DeepCopy()).ToList();
		}
		#endregion
		#region //指定した配置データを返す
		/// <summary>
		/// 指定した配置データを返す.
		/// </summary>
		public AllocD Get_AllocD(int page,int id)
		{
			return All_Alloc_list[page].AllocData_list[id];
		}
		#endregion
		#region //すべて始末する
		/// <summary>
		/// すべて始末する。
		/// </summary>
		public void All_Clear()
        {
			// Reads the panel type of page 0, so at least one page must exist, and resets to one
			// empty page of that type. The FreeRect_list object is cleared and reused as the new
			// page's free list.
			int pid=All_Alloc_list[0].Pid;
			All_Alloc_list.Clear();//板リストクリア
			All_FreeRect_list.Clear();
			FreeRect_list.Clear();
            All_Alloc_list.Add(new Panel_AllocD());
            All_Alloc_list[0].Pid = pid;
            FreeRect = new FreeR(0, 0, MainD.Panel_list[pid].Height + MainD.Cut_Width, MainD.Panel_list[pid].Width + MainD.Cut_Width);
            FreeRect_list.Add(FreeRect);//フリーリストに残された板の短冊を追加

            All_FreeRect_list.Add(FreeRect_list);//板ごとにフリーリストを追加
		}
		#endregion
	}
}
