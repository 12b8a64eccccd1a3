/*
 * Prints the panel cut layout page by page. Print_Result shows the printer dialog and starts
 * printing, and Mk_PrintPage then runs once per page. Each call rescales the screen layout to the
 * paper and draws up to Tcount rows of Ycount panels through Print_Page, Print_Panel and
 * Print_CutData. The cut-size table is drawn only on the page holding the last panel or on a later
 * page. CurrPage, NextCutsizeID and MorePrint carry progress from page to page and are never reset
 * here, and pages keep coming until Print_SizeList2 writes the last table row and clears
 * MorePrint.
 */
using System.Drawing.Printing;

namespace パネルカット案内人 {
    /// <summary>
    /// 印刷処理クラス
    /// </summary>
    internal class Print_Document {

        #region 変数定義
        /// <summary>
        /// 横方向のパネルの搭数
        /// </summary>
        internal int Ycount;
        /// <summary>
        /// 縦方向のパネルの搭数
        /// </summary>
        internal int Tcount;
        /// <summary>
        /// 表示倍率
        /// </summary>
        internal float DScale;
        /// <summary>
        /// 印刷倍率
        /// </summary>
        private float PScale;
        /// <summary>
        /// 画面高さ
        /// </summary>
        internal int GmnHeight;
        /// <summary>
        /// パネル表示の最大高さ
        /// </summary>
        internal float MaxPanelHeight;
        /// <summary>
        /// パネル表示の最大幅
        /// </summary>
        internal float MaxPanelWidth;
        /// <summary>
        /// 画面描画用インスタンス
        /// </summary>
        private Draw? d;
        // 用紙高さ
        int PaperHeight;
        // 用紙幅
        int PaperWidth;
        // 左マージン
        float LeftMargin;
        // 上マージン
        float TopMargin;
        // 横方向のパネル表示ピッチ
        float Ypitch;
        // 縦方向のパネル表示ピッチ
        float Tpitch;
        // 上下のパネル間のギャップ
        float VGap;
        // 文字の高さ
        float LineDot;
        // 寸法表の描画領域の大きさ（1列）
        float SizeArea1;
        // 寸法表の描画領域の大きさ（寸法表を2列の時）
        float SizeArea2;
        // 寸法表の表示用に使用する
        int NextCutsizeID;
        // 毎ページの表示パネル情報
        private List<AllocD> Now_AllocData_list = new List<AllocD>();
        /// <summary>
        /// ページ当たりのパネル数
        /// </summary>
        private int[] PanelSu = new int[1];
        /// <summary>
        /// 印刷後に再度印刷画面を開くかどうかを管理
        /// </summary>
        private bool MorePrint = true;
        /// <summary>
        /// 複数パネルを使用する場合はtrueになる
        /// </summary>
        private bool MultiP;
        /// <summary>
        /// 使用するパネルの幅
        /// </summary>
        private float PanelWidth;
        /// <summary>
        /// 現在のページ番号
        /// </summary>
        private int CurrPage;
        #endregion

        #region プリント関連
        /// <summary>
        /// 印刷処理を行う
        /// </summary>
        public void Print_Result() {
            // 印刷ドキュメントを定義
            using PrintDocument pd = new PrintDocument();

            // 印刷ページイベントを定義
            pd.PrintPage += new PrintPageEventHandler(Mk_PrintPage);

            // プリントダイアログを表示
            using PrintDialog pdc = new PrintDialog();
            pdc.Document = pd;
            pdc.UseEXDialog = false;

            // pd.Print raises PrintPage once per page, for as long as Mk_PrintPage leaves
            // HasMorePages set.
            if (pdc.ShowDialog() == DialogResult.OK) {
                // 印刷するプリンタ名を追加
                pd.PrinterSettings.PrinterName = pdc.PrinterSettings.PrinterName;

                // 印刷
                pd.Print();
            }
        }
        /// <summary>
        /// Recomputes every paper-dependent size on each page, then draws the page numbered
        /// CurrPage. Ycount and Tcount must be positive, because they divide positions and size
        /// each page.
        /// </summary>
        private void Mk_PrintPage(object? sender, PrintPageEventArgs e) {
            // 用紙サイズ
            PaperWidth = e.PageSettings.PaperSize.Width;
            // PScale maps the screen scale onto the paper by the ratio of paper height to screen
            // height, e.g. DScale 0.5, PaperHeight 1169 and GmnHeight 600 give about 0.974.
            PaperHeight = e.PageSettings.PaperSize.Height;

            // プリント用の倍率算出
            PScale = DScale * PaperHeight / GmnHeight;

            // マージン計算
            LeftMargin = PaperWidth * 0.1f;
            // Margins are 10% of the paper, and the remaining width is split evenly among Ycount
            // columns, e.g. width 827 gives a left margin of 82.7 and a pitch of about 248.1 for
            // three columns.
            TopMargin = PaperHeight * 0.1f;
            Ypitch = (PaperWidth - LeftMargin) / Ycount;
            // The row pitch is the tallest panel at print scale; Print_Panel adds VGap between
            // rows.
            Tpitch = MaxPanelHeight * PScale;

            // 描画の準備
            if (e.Graphics is null) {
                throw new ArgumentNullException("Graphics", "Graphicsオブジェクトがnullです。");
            }

            d = new Draw(e.Graphics, PaperHeight - 20, PaperWidth - 20);
            d.Set_scale(PScale);

            int Dcount = MainD.Panel_info.Count;
            // MultiP is only ever set to true, so it stays true for later pages of this instance.
            if (Dcount > 1) {
                MultiP = true;
            }
            // The line counts match what Print_SizeList2 writes: a title, one line per Panel_info
            // entry, a blank line and a heading, then the cut rows, in one column (total) or two
            // (total2). For example, 2 panels and 5 cuts give 10 and 8 lines.
            int total = Dcount + MainD.CutData_list.Count + 3;
            int total2 = Dcount + (MainD.CutData_list.Count + 1) / 2 + 3;
            LineDot = d.Text_Height("パネルサイズ");

            SizeArea1 = LineDot * total;
            SizeArea2 = LineDot * total2;
            // With a single-column table, both sizes are the same.
            if (MainD.Double_Line == false) {
                SizeArea2 = SizeArea1;
            }

            VGap = LineDot * 4;

            Print_Page(CurrPage);

            // MorePrint stays true until the whole size table is out, so pages with no panels can
            // follow the last panel page.
            if (MorePrint == true) {
                e.HasMorePages = true;
            } else {
                e.HasMorePages = false;
            }

            // Advanced after drawing, so the first page is page 0.
            CurrPage++;
        }
        /// <summary>
        /// 印刷する面を作成する。（ページ単位）
        /// </summary>
        /// <param name="page">ページ番号</param>
        private void Print_Page(int page) {
                        // 画面記述の初期化
            d!.Clear_Gmn();

            // タイトル表示
            d.Disp_Header(MainD.Header_type);
            d.Disp_Title(MainD.Title);

            // 印刷用データ（ページ単位）
            int max = MainD.Disp_AllocData_list.Count;
            // The page holds panels first to end, e.g. Tcount 2 and Ycount 3 put panels 6 to 11 on
            // page 1.
            int first = Tcount * Ycount * page;
            int end = Tcount * Ycount * (page + 1) - 1;
            // Clamped at the last panel; on a page past all panels first exceeds end and no panel
            // is drawn.
            if (end >= max) {
                end = max - 1;
            }

            // 印刷
            for (int i = first; i <= end; i++) {
                Print_Panel(i);
            }

            // 寸法表表示
            Print_SizeList(page);

            // フッター表示
            d.Disp_Footer(page + 1, MainD.Footer_Text);
        }
        /// <summary>
        /// パネル１枚分の記載を行う
        /// </summary>
        /// <param name="pnl">パネルNo</param>
        private void Print_Panel(int pnl) {
            // This turns the global panel index into a column and row on its page, e.g. with
            // Ycount 3 and Tcount 2, panel 10 gives slot 4, column 1, row 1.
            int pdex = pnl % (Ycount * Tcount);
            int xdex = pdex % Ycount;
            int ydex = pdex / Ycount;
            d!.Set_margin(TopMargin + (Tpitch + VGap) * ydex, LeftMargin + Ypitch * xdex);
            int pid = MainD.Disp_AllocData_list[pnl].Pid;
            // Sizes include Cut_Width. PanelWidth is kept so Print_CutData can mirror piece
            // positions when Right_shift is set.
            PanelWidth = MainD.Panel_list[pid].Width + MainD.Cut_Width;
            d.FillBox(0, 0, MainD.Panel_list[pid].Height + MainD.Cut_Width, MainD.Panel_list[pid].Width + MainD.Cut_Width);
            // A solid outline is drawn only at Occupancy 100; any other value gets a dotted
            // outline.
            if (MainD.Occupancy[pnl] == 100) {
                d.DrawBox(0, 0, MainD.Panel_list[pid].Height + MainD.Cut_Width, MainD.Panel_list[pid].Width + MainD.Cut_Width);
            } else {
                d.DrawBoxDot(0, 0, MainD.Panel_list[pid].Height + MainD.Cut_Width, MainD.Panel_list[pid].Width + MainD.Cut_Width);
            }

            if (MainD.Disp_AllocData_list[pnl].Cnt > 1) {
                d.DrawOverlapping(MainD.Disp_AllocData_list[pnl].Cnt, 0, 0, MainD.Panel_list[pid].Height + MainD.Cut_Width, MainD.Panel_list[pid].Width + MainD.Cut_Width, MainD.Right_shift);
            }

            if (MultiP) {
                d.DrawPanelsize(MainD.Panel_list[pid].Height, MainD.Panel_list[pid].Width, MaxPanelWidth);
            }

            // カット割を描く場合
            // 表示パネルに含まれるカットデータを作成
            Now_AllocData_list.Clear();
            // The panel's pieces are copied into Now_AllocData_list, because Print_CutData and
            // AllocNo both index that list.
            foreach (AllocD row in MainD.Disp_AllocData_list[pnl].AllocData_list) {
                Now_AllocData_list.Add(row);
            }
            // カットデータの表示
            for (int i = 0; i < Now_AllocData_list.Count; i++) {
                Print_CutData(i);
            }
        }
        /// <summary>
        /// カットデータを描く
        /// </summary>
        /// <param name="id">カットデータの枚数</param>
        private void Print_CutData(int id) {
            // Draws one piece and labels it with its height, its width and its 1-based cut number.
            AllocD row = Now_AllocData_list[id];

            // Right_shift mirrors the piece horizontally inside the panel, e.g. PanelWidth 1000, X
            // 100 and Width 300 draw it at 600. ClearBox runs first so DrawBox outlines over a
            // blank area.
            if (MainD.Right_shift) {
                d!.ClearBox(PanelWidth - row.X - row.Width, row.Y, row.Height, row.Width);
                d.DrawBox(PanelWidth - row.X - row.Width, row.Y, row.Height, row.Width);
            } else {
                d!.ClearBox(row.X, row.Y, row.Height, row.Width);
                d.DrawBox(row.X, row.Y, row.Height, row.Width);
            }

            // 隣のカットデータとぴったり付いているかどうか
            // ただし、重畳表示部分は除く。
            bool drw;
            // 高さ方向の判定
            string hsz = "";
            // The height label is dropped when the piece on its left edge has the same Y and
            // Height, so the shared size is shown once. When mirrored, that drawn-left neighbour
            // is the one past X plus Width in stored coordinates.
            drw = true;
            int hn;
            if (MainD.Right_shift) {
                hn = AllocNo(row.X + row.Width + 1, row.Y);
            } else {
                hn = AllocNo(row.X - 1, row.Y);
            }
            if (hn>=0) {
                AllocD chk = Now_AllocData_list[hn];
                if (chk.Y == row.Y && chk.Height == row.Height) {
                    drw = false;
                }
            }
            if (drw) {
                // The labels show the size without the cut width added to every stored size.
                hsz = (row.Height - MainD.Cut_Width).ToString();
            }

            // 幅方向の判定
            string wsz = "";
            drw = true;
            // Likewise, the width label is dropped when the piece just above has the same X and
            // Width.
            hn = AllocNo(row.X, row.Y-1);
            if (hn>=0) {
                AllocD chk = Now_AllocData_list[hn];
                if (chk.X == row.X && chk.Width == row.Width) {
                    drw = false;
                }
            }
            if (drw) {
                wsz = (row.Width - MainD.Cut_Width).ToString();
            }

            // 案内線
            int r = row.ID;
            // The row ID indexes CutData_list, and that entry's own ID plus 1 is shown as the cut
            // number.
            string ns = (MainD.CutData_list[r].ID + 1).ToString();

            // 枠内の寸法を表示
            if (MainD.Right_shift) {
                d.DrawSize(PanelWidth - row.X - row.Width, row.Y, row.Height, row.Width, hsz, wsz, ns);
            } else {
                d.DrawSize(row.X, row.Y, row.Height, row.Width, hsz, wsz, ns);
            }

        }

        /// <summary>
        /// 寸法表を表示する
        /// </summary>
        /// <param name="page"></param>
        private void Print_SizeList(int page) {
            // 寸法表の開始位置
            float ypos, xpos;
            // These defaults leave no room at the 95% check, so the beside-the-panels position is
            // used only when the last row is at most half full.
            float ystart = PaperHeight;
            float xstart = PaperWidth / 2;

            // 最終頁パネル位置の算出
            int max = MainD.Disp_AllocData_list.Count;
            int page_start = Tcount * Ycount * page;
            int page_end = Tcount * Ycount * (page + 1) - 1;
            // Nothing is drawn until the page that holds the last panel.
            if (page_end < max -1) {
                return;
            }

            // 当ページにパネルが存在する場合
            if (page_start < max) {
                // Tcount行目を求める
                int tcnt = max - page_start;
                // tcnt is the number of rows used on this page, e.g. 10 panels, page_start 6 and
                // Ycount 3 give 2 rows.
                tcnt = ((tcnt - 1)/Ycount) + 1;

                // 当ページの最終行のパネル位置
                ypos = TopMargin + (Tpitch + VGap) * tcnt;

                // パネル高さ最大値分を超えている部分を寸法表描画前にスペースとして開ける
                float maxpanel = 0;
                // This finds the tallest panel in the last row. The table is pulled up by the part
                // of MaxPanelHeight that this row does not use.
                for (int i = page_start + Ycount * (tcnt-1); i < MainD.Disp_AllocData_list.Count; i++) {
                    int pid = MainD.Disp_AllocData_list[i].Pid;
                    if (maxpanel < MainD.Panel_list[pid].Height) {
                        maxpanel = MainD.Panel_list[pid].Height;
                    }
                }
                maxpanel = maxpanel + MainD.Cut_Width;
                ypos = ypos - (MaxPanelHeight - maxpanel) * PScale;

                // 最終行のパネル数。
                // もし、最終行が右側で終了していたら右側に表示
                int cnt = max % Ycount;
                // page_start is a multiple of Ycount, so max modulo Ycount is the last row's
                // count; 0 means the row is full.
                if (cnt == 0) { cnt = Ycount; }

                if (cnt <= Ycount/2) {
                    // 上部の開始位置
                    ystart = TopMargin + (Tpitch + VGap) * (tcnt -1);
                    // 左側のパネル位置
                    int pid = MainD.Disp_AllocData_list[max-1].Pid;
                    // The table starts just right of the last panel in that row, plus 5% of the
                    // panel's width, and never left of 2/5 of the paper width.
                    xstart = LeftMargin + Ypitch * (cnt - 1) + MainD.Panel_list[pid].Width * 1.05f * PScale;
                    // 開始位置が用紙左端から2/5の位置よりも左側になる場合は2/5の位置を開始位置にする。
                    float xstart2 = PaperWidth*2/5;
                    if (xstart < xstart2) {
                        xstart = xstart2;
                    }

                }

            } else {
                // 一行も存在しないぺージは上から寸法表描画前にスペースとして開ける
                ypos = TopMargin * 0.7f;

            }

            // 寸法表１枚分
            if (PaperHeight * 0.93f - ypos >= SizeArea2) {
                // First choice is below the panels, if the table fits above 93% of the paper
                // height. The second choice is beside a short last row, if it fits above 95%.
                xpos = LeftMargin;
                Print_SizeList2(xpos, ypos);
            } else if (PaperHeight * 0.95f - ystart >= SizeArea1) {
                Print_SizeList2(xstart, ystart);

            } else {
                // 上部に省スペースの寸法表を記載できない場合
                // timg2はGmn.Height/2以上の位置には存在しないはず

                // エラー対応
                if (ypos > GmnHeight / 2) {
                    return;
                }

                // 寸法表を出力しきらない場合は２の位置に記載
                if (SizeArea2 < PaperHeight * 0.93f - TopMargin * 0.7f) {
                    // If the table would fit on an empty page, it is not drawn here. MorePrint
                    // stays true, so the next page, which has no panels, draws it from the top.
                    return;
                }
                // Otherwise the table can never fit on one page, so it starts here and
                // Print_SizeList2 carries the rest onward.
                xpos = LeftMargin;
                Print_SizeList2(xpos, ypos);

            }
        }

        /// <summary>
        /// 寸法表を描く（１枚・１頁単位）
        /// </summary>
        /// <param name="xpos">寸法表の表示の始め位置（横）</param>
        /// <param name="ypos">寸法表の表示の始め位置（縦）</param>
        private void Print_SizeList2(float xpos, float ypos) {
            // Writes as many table rows as fit above 95% of the paper height, using a second
            // column when Double_Line is set, and records where the next page should resume.
            // Headings are written only while NextCutsizeID is 0, so continuation pages show only
            // rows.
            float first_ypos;

            // 寸法表を描いた事が無い場合はタイトルを描く
            if (NextCutsizeID == 0) {
                // 寸法表タイトル
                d!.Disp_text(MainD.Panel_Title, xpos, ypos);
                ypos = ypos + LineDot;

                // パネルサイズを記載
                for (int cnt = 0; cnt < MainD.Panel_info.Count; cnt++) {
                    d.Disp_text(MainD.Panel_info[cnt], xpos, ypos);
                    ypos = ypos + LineDot;
                }

                // 寸法
                ypos = ypos + LineDot;
                d.Disp_text(MainD.Cutsize_Title, xpos, ypos);
                ypos = ypos + LineDot;

            }

            // 寸法表を描く開始位置を確保しておく
            first_ypos = ypos;

            // 寸法表１枚分で表示できる行数
            int lnecnt1 = (int)((PaperHeight * 0.95f - ypos) / LineDot);

            // カット寸法を行毎に記載する
            int nextpos = NextCutsizeID + lnecnt1;
            // lnecnt1 is the whole number of rows that fit, e.g. height 1169, ypos 300 and LineDot
            // 20 give 40 rows.
            if (nextpos > MainD.CutData_list.Count) {
                nextpos = MainD.CutData_list.Count;
            }
            for (int cnt = NextCutsizeID; cnt < nextpos; cnt++) {
                d!.Disp_text(MainD.Cutsize_info[cnt], xpos, ypos);
                ypos = ypos + LineDot;
            }

            // もし、１枚で表示しきった場合は終了
            int endcut = nextpos;
            // The second column starts at 55% of the width, at the same top as the first, and
            // takes the same number of rows.
            if (nextpos < MainD.CutData_list.Count && MainD.Double_Line == true) {
                // 寸法表の表示の始め位置（横）は2枚目
                // 寸法表の表示の始め位置（縦）は実際の縦位置
                xpos = PaperWidth * 0.55f;
                ypos = first_ypos;

                // カット寸法を行毎に記載する
                endcut = nextpos + lnecnt1;
                if (endcut > MainD.CutData_list.Count) {
                    endcut = MainD.CutData_list.Count;
                }
                for (int cnt = nextpos; cnt < endcut; cnt++) {
                    d!.Disp_text(MainD.Cutsize_info[cnt], xpos, ypos);
                    ypos = ypos + LineDot;
                }
            }

            // 次回の開始位置を記録しておく処理。
            if (endcut < MainD.CutData_list.Count) {
                // The table is unfinished, so the next page resumes at this row.
                NextCutsizeID = endcut;
            } else {

                // カット寸法合計値の表示
                // Short_Cut_Dataの最終行が合計値
                if (MainD.Cut_Price2) {
                    // 水色の設定が入っていると上手く表示されないので黒色にリセットしてから表示
                    float wd = d!.Text_Width(MainD.Cutsize_info[endcut-1]);
                    // The total is drawn under a rule as wide as the last cut row's text.
                    d.Draw_line(xpos, ypos, xpos + wd, ypos);
                    ypos = ypos + 2;
                    d.Disp_text(MainD.Cutsize_Total, xpos, ypos);
                }

                // プリント完了
                MorePrint = false;
            }
        }

        /// <summary>
        /// 指定位置のパネル番号を求める
        /// </summary>
        /// <param name="xp">指定位置のX</param>
        /// <param name="yp">指定位置のY</param>
        /// <returns></returns>
        private int AllocNo(float xp, float yp) {
            // Returns the index of the first piece whose rectangle contains the point, or -1 if
            // none does. Right and bottom edges are excluded, so X plus Width already lies
            // outside; the callers probe one unit beyond an edge for this reason.
            for (int i = 0; i < Now_AllocData_list.Count; i++) {
                AllocD row = Now_AllocData_list[i];
                if (row.X <= xp && xp < row.X + row.Width && row.Y <= yp && yp < row.Y + row.Height) {
                    return i;
                }
            }
            return -1;
        }
        #endregion

    }
}
