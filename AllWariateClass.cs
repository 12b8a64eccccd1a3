/*
 * Searches page by page for a way to lay out all remaining parts on the stocked panels, keeping
 * the best complete plan found within a time limit. AllWariate resets the shared stock counters
 * NokoriPanel and NokoriBuhin and opens page 0 in an AssignCommon. AllWariate_NewPage seeds a page
 * and hands it to AllWariate_Next, which grows part combinations recursively and commits one that
 * nothing more can join. It then either scores the finished plan or opens the next page by calling
 * AllWariate_NewPage again. Each count taken from the stock counters before a recursive call is
 * given back after it, so the counters always match the current path. A one-second timer and the
 * BackgroundWorker cancellation flag end the search, while Page_Finish unwinds only the current
 * page.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace パネルカット案内人
{
	internal class AllWariateClass:AutoCutBase
	{
		//流れ：2023.11.2修正
		//AllWariate・・・AllWariate_NewPage・・・AllWariate_Next (・・・AllWariate_NewPage・・・AllWariate_Next)
		private bool All_Finish;//タイマーが満了したらtrueになる.
		/// <summary>
		/// When true, the AllWariate_Next calls of the current page return at once. The caller that
		/// opened the page clears it after AllWariate_NewPage returns, so the search resumes on the
		/// previous page.
		/// </summary>
		private bool Page_Finish;//スタートのページより使われた板が小さくなる案がでたらtrueになる
		private 自動カット Parent;//親フォームデータのポインタ
		private System.ComponentModel.BackgroundWorker BgWorker;
		private System.Timers.Timer timer;//一定時間の経過を知らせるタイマー

		/// <summary>
		/// Seconds left in the search, counted down once per timer tick from 5.
		/// </summary>
		private int TimeCount;//(秒)	
		System.IO.StreamWriter Lg;//logファイル

		/// <summary>
		/// Replaced by a deep copy whenever Good_Result scores a finished plan above it, so later
		/// edits to the working pages leave it unchanged.
		/// </summary>
		private List<Panel_AllocD> Good_Alloc_list = new List<Panel_AllocD>();//板数最小を含んだ最高の選択を格納する。
		/// <summary>
		/// Working page list handed to AssignCommon, which clears it and then edits it in place
		/// during the search.
		/// </summary>
		private List<Panel_AllocD> Alloc_list = new List<Panel_AllocD>();//配置したデータを格納する板数
		//コンストラクタ
		public AllWariateClass(System.ComponentModel.BackgroundWorker bgWorker,int[] panelplan,自動カット parent)
		{
			BgWorker=bgWorker;
			Parent=parent;
			// PanelPlan gives the stock per panel type, and t, copied from the parent's Mlist,
			// gives the order in which cut-data indices are tried. The source arrays need at least
			// as many entries as the respective lists.
			Array.Copy(panelplan,PanelPlan,MainD.Panel_list.Count);
			Array.Copy(Parent.Mlist,t,MainD.CutData_list.Count);
			
			// Fires every 1000 ms once started, so with TimeCount 5 the search gets about five
			// seconds.
			timer=new System.Timers.Timer(1000);
			timer.Elapsed+=OnTimedEvent;
			TimeCount=5;//(秒)
		}

		#region //全割当て
		/// <summary>
		/// 全ての組合せで割当てを行い、最良の配置を返す
		/// </summary>
		public List<Panel_AllocD> AllWariate()
		{
			Good_Alloc_list.Clear();
			AssignCommon AC;
			// The stock counters start from the plan and from each part's required count; the
			// recursion decrements and restores them.
			for (int i = 0; i < MainD.Panel_list.Count; i++)
			{
				NokoriPanel[i] = PanelPlan[i];
			}
			for (int i = 0; i < MainD.CutData_list.Count; i++)
			{
				NokoriBuhin[i] = MainD.CutData_list[i].Count;
			}
			// Opens page 0 on panel type 0 and clears Alloc_list, which stays shared with AC.
			AC = new AssignCommon(Alloc_list, 0);
			// Page 0 takes one panel of type 0 from stock, as every later page does.
			NokoriPanel[0]--;
			All_Finish = false;
			timer.Start();
			AllWariate_NewPage(AC, 0);
			timer.Stop();
			return Good_Alloc_list;
		}
		#endregion
		#region //新しい板の割当て開始
		/// <summary>
		/// 新しい板の割当て開始
		/// </summary>
		private void AllWariate_NewPage(AssignCommon AC, int page)
		{
			AllocKoho koho = new AllocKoho();
			// Buhinsu is indexed by position in the order t, not by cut-data index.
			koho.Buhinsu = new int[MainD.CutData_list.Count];
			int pid = AC.All_Alloc_list[page].Pid;
			int kinds = 0;
			// Counts the panel types still available, including the one this page already took:
			// that panel is put back for the count and then taken again.
			NokoriPanel[pid]++;
			for (int i = 0; i < MainD.Panel_list.Count; i++)
			{
				if (NokoriPanel[i] > 0)
					kinds++;
			}
			NokoriPanel[pid]--;
			// With a single panel type left, the first remaining part in order t is placed at free
			// rectangle 0 before the search, and the search continues from that part's position.
			if (kinds == 1)
			{
				int mid;
				int cid = 0;
				for (mid = 0; mid < MainD.CutData_list.Count; mid++)
				{
					cid = t[mid];
					if (NokoriBuhin[cid] != 0)
						break;
				}
				// No part is left, so nothing is placed on this page.
				if (mid == MainD.CutData_list.Count)
					return;
				koho.Buhinsu[mid]++;
				NokoriBuhin[cid]--;
				bool ty = SuggestTY(AC, page, 0, cid);
				AC.Add_Data(page, 0, cid, ty);
				AC.Make_FreeList(page, 1);
				koho.Narabi = AC.All_Alloc_list[page];
				AllWariate_Next(AC, page, mid, koho);
				NokoriBuhin[cid]++;
				return;
			}
			// Otherwise the search starts from an empty combination.
			AllWariate_Next(AC, page, 0, koho);
		}
		#endregion
		#region //部品の組合せを順に試す
		/// <summary>
		/// 部品の組合せを順に試す
		/// </summary>
		private void AllWariate_Next(AssignCommon AC, int page, int FID, AllocKoho BhnList)
		{
			int pid = AC.All_Alloc_list[page].Pid;
			bool added = false;
			// Recursing with the same i lets a part repeat, and never going back below i means
			// each multiset of parts is tried only once. For example, {0,1} is reached, but {1,0}
			// never is.
			for (int i = FID; i < MainD.CutData_list.Count; i++)
			{
				int cid = t[i];
				if (NokoriBuhin[cid] != 0)
				{
					BhnList.Buhinsu[i]++;
					NokoriBuhin[cid]--;
					// Fit_All decides whether the combination, including the part just counted,
					// fits on panel pid. A part that does not fit is taken back at once.
					if (Fit_All(pid, BhnList))
					{
						added = true;
						AllWariate_Next(AC, page, i, BhnList);
						BhnList.Buhinsu[i]--;
						NokoriBuhin[cid]++;
						if (All_Finish || BgWorker.CancellationPending)
							return;
						if (Page_Finish)
							return;
						// Pruning: once NotEnough reports that all later parts fit, no other part
						// is tried at this level.
						if (NotEnough(pid, BhnList, i))
							return;
					}
					else
					{
						BhnList.Buhinsu[i]--;
						NokoriBuhin[cid]++;
					}
				}
			}
			// No part could be added, so the combination is maximal for this page and is
			// committed.
			if (!added)
			{
				EnterBuhin(AC, page, BhnList);
				int cut = AC.CutPossible(page);
				// -1 means the layout cannot be split by straight cuts. The branch is dropped
				// before any page copy is made, so there is nothing to restore.
				if (cut == -1)
					return;
				AC.Set_CutCount(page, cut);
				int[] used = Get_UsedBuhin(AC, page);
				// SamePageCopy returns how many extra copies of this page were appended. page
				// moves past them, and SamePageRestore at the end takes them off again.
				int copies = SamePageCopy(AC, page, used);
				if (copies > 0)
					page += copies;
				if (Wariate_End())
				{
					// A page that none of the remaining parts fitted stays empty. It is no panel to
					// cut, so it is left out of the plan and its cost.
					List<Panel_AllocD> plan = AC.All_Alloc_list.FindAll(p => p.AllocData_list.Count > 0);
					if (Good_Result(Good_Alloc_list, plan) > 0)
						Good_Alloc_list = DeepCopyPanelAllocDataList(plan);
					// If a plan with one panel fewer is still possible by area, only the current
					// page is abandoned; otherwise the whole search stops.
					if (MoreGood())
						Page_Finish = true;
					else
						All_Finish = true;
				}
				else
				{
					// Next_Bpid picks the panel type for the next page; a negative result ends
					// this branch.
					int nextPid = Next_Bpid(page + 1, 1);
					if (nextPid >= 0)
					{
						bool tooLarge = false;
						if (nextPid != pid)
						{
							for (int i = 0; i < MainD.CutData_list.Count; i++)
							{
								if (NokoriBuhin[i] != 0 && buhin_too_large(i))
								{
									tooLarge = true;
									break;
								}
							}
						}
						if (!tooLarge)
						{
							AC.Add_NewPage(nextPid);
							NokoriPanel[nextPid]--;
							AllWariate_NewPage(AC, page + 1);
							// On cancellation the page and its panel are not given back, because
							// the search is being abandoned.
							if (BgWorker.CancellationPending)
								return;
							Page_Finish = false;
							AC.Remove_NewPage();
							NokoriPanel[nextPid]++;
						}
					}
				}
				SamePageRestore(AC, copies, used);
			}
		}
		#endregion
		#region //候補の並びを板に入れる
		/// <summary>
		/// 候補の並びを板に入れる
		/// </summary>
		private void EnterBuhin(AssignCommon AC, int page, AllocKoho BhnList)
		{
			// Removing at page and appending moves the candidate layout to the end of the list. It
			// therefore stays at index page only when page is the last page. The free list is then
			// rebuilt for index page.
			Panel_AllocD narabi = BhnList.Narabi;
			AC.All_Alloc_list.RemoveAt(page);
			AC.All_Alloc_list.Add(narabi);
			AC.Make_FreeList(page, 1);
		}
		#endregion
		#region //残りの部品がすべて入るか調べる
		/// <summary>
		/// 残りの部品がすべて板に入るならtrue
		/// </summary>
		private bool NotEnough(int pid, AllocKoho BhnList, int Mid)
		{
			// Returns true once every later part in order t, plus one more of the part at position
			// Mid, fits on this panel with the current combination. At the last position there are
			// no later parts, so the answer is false.
			if (Mid == MainD.CutData_list.Count - 1)
				return false;
			double panelMen = MainD.Panel_list[pid].PMen;
			double usedMen = 0;
			double restMen;
			int cid;
			for (int i = 0; i < BhnList.Buhinsu.Length; i++)
			{
				int id = t[i];
				usedMen += MainD.CutData_list[id].BMen * BhnList.Buhinsu[i];
			}
			restMen = 0;
			for (int i = Mid + 1; i < MainD.CutData_list.Count; i++)
			{
				int id = t[i];
				restMen += MainD.CutData_list[id].BMen * NokoriBuhin[id];
				// Early out: the remaining area alone already exceeds the panel.
				if (panelMen < restMen)
					return false;
			}
			cid = t[Mid];
			restMen += MainD.CutData_list[cid].BMen;
			// Example: with panel area 100, used area 40 and later parts adding 35, one more part
			// of area 20 gives 55 ≤ 60, so Fit_All is asked. A part of area 30 gives 65 > 60, so
			// the result is false without a fit test.
			if (panelMen - usedMen >= restMen)
			{
				AllocKoho koho = new AllocKoho();
				koho.Buhinsu = (int[])BhnList.Buhinsu.Clone();
				for (int i = Mid + 1; i < MainD.CutData_list.Count; i++)
				{
					int id = t[i];
					koho.Buhinsu[id] += NokoriBuhin[id];
				}
				koho.Buhinsu[Mid]++;
				if (Fit_All(pid, koho))
					return true;
			}
			return false;
		}
		#endregion
		#region //板で使われた部品数
		/// <summary>
		/// 板で使われた部品数
		/// </summary>
		private int[] Get_UsedBuhin(AssignCommon AC, int page)
		{
			List<AllocD> AD_list = AC.All_Alloc_list[page].AllocData_list;
			// Indexed by cut-data ID, as NokoriBuhin is, so SamePageRestore can add the counts
			// back directly.
			int[] used = new int[MainD.CutData_list.Count];
			for (int i = 0; i < AD_list.Count; i++)
			{
				used[AD_list[i].ID]++;
			}
			return used;
		}
		#endregion
		#region //より良い案の可能性
		/// <summary>
		/// 最後の板を減らしても部品の面積が入る可能性があればtrue
		/// </summary>
		private bool MoreGood()
		{
			// Takes the panel counts of the best plan, drops one panel of the highest-numbered
			// type in use, and returns true when the remaining panel area still covers
			// MainD.TotalBuhin. Example: counts {2,1}, areas {10,6} and TotalBuhin 18 give 20 ≥
			// 18, so true; TotalBuhin 25 gives false.
			int[] counts = Count_Panel(Good_Alloc_list);
			int last = 0;
			double men;
			for (int i = 0; i < counts.Length; i++)
			{
				if (counts[i] > 0)
					last = i;
			}
			counts[last]--;
			men = 0;
			for (int i = 0; i <= last; i++)
			{
				men += MainD.Panel_list[i].PMen * counts[i];
			}
			if (MainD.TotalBuhin > men)
				return false;
			return true;
		}
		#endregion
		#region //コピーした板を元に戻す
		/// <summary>
		/// コピーした板を元に戻す
		/// </summary>
		private void SamePageRestore(AssignCommon AC, int mc, int[] usedB)
		{
			// Takes mc pages off the end. For each, it returns one panel of the last page's type
			// and the parts counted in usedB.
			int last = AC.All_Alloc_list.Count - 1;
			int pid = AC.All_Alloc_list[last].Pid;
			for (; mc > 0; mc--)
			{
				AC.Remove_NewPage();
				NokoriPanel[pid]++;
				for (int i = 0; i < usedB.Length; i++)
				{
					NokoriBuhin[i] += usedB[i];
				}
			}
		}
		#endregion
		#region //タイマー
		/// <summary>
		/// Runs on a timer thread. It reports the seconds left while TimeCount is positive and sets
		/// All_Finish when TimeCount reaches 0.
		/// </summary>
		private void OnTimedEvent(object source, System.Timers.ElapsedEventArgs e)
		{
			if (TimeCount > 0)
				BgWorker.ReportProgress(TimeCount, "Work3");
			TimeCount--;
			if (TimeCount == 0)
				All_Finish = true;
		}
		#endregion
		#region //ログ
		/// <summary>
		/// Calls to the three logging methods are compiled only when the LogFile symbol is defined.
		/// A failed open is ignored and leaves Lg null, which LogClose and DebugPrint check.
		/// </summary>
		[Conditional("LogFile")]
		private void LogOpen()
		{
			string fileName = "AllWariateログ.txt";
			try
			{
				// Overwrites any existing file and writes in Shift_JIS.
				Lg = new System.IO.StreamWriter(fileName, false, Encoding.GetEncoding("SHIFT_JIS"));
			}
			catch
			{
			}
		}
		[Conditional("LogFile")]
		private void LogClose()
		{
			if (Lg != null)
				Lg.Close();
		}
		[Conditional("LogFile")]
		private void DebugPrint(AssignCommon AC)
		{
			if (Lg == null)
				return;
			for (int page = 0; page < AC.All_Alloc_list.Count; page++)
			{
				List<AllocD> AD_list = AC.All_Alloc_list[page].AllocData_list;
				int[] counts = new int[20];
				for (int i = 0; i < AD_list.Count; i++)
				{
					AllocD AD = AD_list[i];
					counts[AD.ID]++;
				}
				// Writes each page as one entry per part, the part's ID plus one, for IDs 0 to 9
				// only; pages are separated by " / ".
				for (int id = 0; id < 10; id++)
				{
					for (; counts[id] > 0; counts[id]--)
					{
						Lg.Write($"{id + 1},");
					}
				}
				Lg.Write(" / ");
			}
			Lg.WriteLine();
		}
		#endregion
	}
}
